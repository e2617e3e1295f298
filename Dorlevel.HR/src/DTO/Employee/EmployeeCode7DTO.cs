/*
 * An IHRDTO record whose only field, Code, is the key BaseBusiness uses by default.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeeCode7DTO : IHRDTO
    {
        public string Code { get; set; }
    }
}
