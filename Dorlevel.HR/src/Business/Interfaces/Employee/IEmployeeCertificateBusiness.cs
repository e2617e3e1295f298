/*
 * Business contract for EmployeeCertificateDTO records keyed by int, adding a read and an
 * existence check scoped to an employee, with the employee id first.
 */
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.DTO.General;

namespace Dorlevel.HR.Business.Interfaces.Employee
{
    public interface IEmployeeCertificateBusiness : IBaseBusiness<EmployeeCertificateDTO, int>
    {
        EmployeeCertificateDTO GetByIdFromEmployee(int employeeId, int id, ExpandableFilterDTO filter);
        bool IsExistsByEmployee(int employeeId, int id);
    }
}
