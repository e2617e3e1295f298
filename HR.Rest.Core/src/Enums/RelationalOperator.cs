/*
 * Comparisons for a clause; None falls to GetCondition's default and skips the clause.
 */
namespace HR.Rest.Core.Enums
{
    public enum RelationalOperator
    {
        None,
        Equal,
        GreaterThan,
        GreaterThanOrEqual,
        LessThan,
        LessThanOrEqual,
        NotEqual
    }
}
