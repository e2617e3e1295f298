/*
 * Lowercase string constants for three query keywords; the class holds no logic.
 */
namespace HR.Rest.Core.Enums
{
    public class QueryReservedWords
    {
        public const string As = "as";
        public const string On = "on";
        public const string Typeas = "typeas";
    }
}
