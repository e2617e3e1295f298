/*
 * Business contract for EmployeeCode5DTO records keyed by string, adding nothing to IBaseBusiness.
 */
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.Employee;

namespace Dorlevel.HR.Business.Interfaces.Employee
{
    public interface IEmployeeCode5Business : IBaseBusiness<EmployeeCode5DTO, string>
    {

    }
}
