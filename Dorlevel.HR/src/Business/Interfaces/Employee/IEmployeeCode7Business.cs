/*
 * Business contract for EmployeeCode7DTO records keyed by string, adding nothing to IBaseBusiness.
 */
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.Employee;

namespace Dorlevel.HR.Business.Interfaces.Employee
{
    public interface IEmployeeCode7Business : IBaseBusiness<EmployeeCode7DTO, string>
    {

    }
}
