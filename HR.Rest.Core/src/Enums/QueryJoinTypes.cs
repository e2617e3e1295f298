/*
 * Lowercase string constants naming three join kinds; the class holds no logic.
 */
namespace HR.Rest.Core.Enums
{
    public class QueryJoinTypes
    {
        public const string Inner = "inner";
        public const string LOuter = "louter"; // left outer
        public const string ROuter = "router"; // right outer
    }
}
