/*
 * An empty class with only a public parameterless constructor.
 */
namespace ObreVio.Resources
{
    public class ModelResource
    {
        public ModelResource()
        {

        }
    }
}
