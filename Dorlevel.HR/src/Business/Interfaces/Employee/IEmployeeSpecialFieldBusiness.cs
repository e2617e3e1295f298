/*
 * Business contract for EmployeeSpecialFieldDTO records keyed by int, adding nothing to
 * IBaseBusiness.
 */
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.Employee;

namespace Dorlevel.HR.Business.Interfaces.Employee
{
    public interface IEmployeeSpecialFieldBusiness : IBaseBusiness<EmployeeSpecialFieldDTO, int>
    {

    }
}
