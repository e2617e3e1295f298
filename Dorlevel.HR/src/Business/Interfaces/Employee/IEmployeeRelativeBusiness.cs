/*
 * Business contract for EmployeeRelativeDTO records keyed by int, adding a read and an existence
 * check scoped to an employee, plus IsExistRelativeType taking employeeId and p1.
 */
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.DTO.General;

namespace Dorlevel.HR.Business.Interfaces.Employee
{
    public interface IEmployeeRelativeBusiness : IBaseBusiness<EmployeeRelativeDTO, int>
    {
        EmployeeRelativeDTO GetByIdFromEmployee(int employeeId, int id, ExpandableFilterDTO filter);
        bool IsExistRelativeType(int employeeId, int p1);
        bool IsExistsByEmployee(int employeeId, int id);
    }
}
