/*
 * Business contract for EmployeeIdentityDTO records keyed by int, adding nothing to IBaseBusiness.
 */
using Dorlevel.HR.Business.Interfaces;
using ObreVio.Objects.Domain.Employee;

namespace Dorlevel.HR.Business.Interfaces.Employee
{
    public interface IEmployeeIdentityBusiness : IBaseBusiness<EmployeeIdentityDTO, int>
    {

    }
}
