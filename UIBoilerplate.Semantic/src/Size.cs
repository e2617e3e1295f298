/*
 * Lists size steps from Mini to Massive, in declared order.
 */
namespace UIBoilerplate.Semantic
{
    public enum Size
    {
        Mini,
        Tiny,
        Small,
        Medium,
        Large,
        Big,
        Huge,
        Massive
    }
}
