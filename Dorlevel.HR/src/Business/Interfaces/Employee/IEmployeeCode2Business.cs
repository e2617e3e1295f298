/*
 * Business contract for EmployeeCode2DTO records keyed by string, adding a single CreateOrUpdate
 * call for one record.
 */
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.Employee;

namespace Dorlevel.HR.Business.Interfaces.Employee
{
    public interface IEmployeeCode2Business : IBaseBusiness<EmployeeCode2DTO, string>
    {
        void CreateOrUpdate(EmployeeCode2DTO code2);
    }
}
