/*
 * Declares an empty public class with no members in this namespace.
 */
namespace ObreVio.Resources
{
    public class ControllerResource
    {
    }
}
