/*
 * Reuses every member of the employee code type unchanged, under a separate type.
 */
using ObreVio.Objects.Enums;

namespace ObreVio.Objects.Domain.Common
{
    public class EmployeeCodeGroupDTO : EmployeeCodeDTO
    {
    }
}
