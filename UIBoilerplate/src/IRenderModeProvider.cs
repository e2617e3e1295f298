/*
 * Declares a service that picks a render mode for a given model.
 */
namespace UIBoilerplate
{
    public interface IRenderModeService
    {
        RenderMode GetRenderMode<T>(T model);
    }

    public enum RenderMode
    {
        Input = 0,
        Customization,
        Display
    }
}
