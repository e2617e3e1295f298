/*
 * Business contract for EmployeeCode4DTO records keyed by string, adding nothing to IBaseBusiness.
 */
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.Employee;

namespace Dorlevel.HR.Business.Interfaces.Employee
{
    public interface IEmployeeCode4Business : IBaseBusiness<EmployeeCode4DTO, string>
    {

    }
}
