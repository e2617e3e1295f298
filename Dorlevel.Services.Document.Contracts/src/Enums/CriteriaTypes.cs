/*
 * Enumerates four string match kinds, then the And, Or and Not operators.
 */
namespace Dorlevel.Services.Document.Contracts.Enums
{
    public enum CriteriaTypes
    {
        StartWith,
        Include,
        NotInclude,
        EndWith,
        And,
        Or,
        Not  
    }
}
