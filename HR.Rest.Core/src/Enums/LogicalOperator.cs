/*
 * Clause joins; RSLinqWhere's default branch treats None and And as AND.
 */
namespace HR.Rest.Core.Enums
{
    public enum LogicalOperator
    {
        None,
        And,
        Or,
        Not
    }
}
