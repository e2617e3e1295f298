/*
 * Business contract for EmployeeCode3DTO records keyed by string, adding a single CreateOrUpdate
 * call for one record.
 */
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.Employee;

namespace Dorlevel.HR.Business.Interfaces.Employee
{
    public interface IEmployeeCode3Business : IBaseBusiness<EmployeeCode3DTO, string>
    {
        void CreateOrUpdate(EmployeeCode3DTO code3);
    }
}
