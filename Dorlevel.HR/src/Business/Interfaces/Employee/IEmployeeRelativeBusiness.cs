using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.DTO.General;

namespace Dorlevel.HR.Business.Interfaces.Employee
{
    public interface IEmployeeRelativeBusiness : IBaseBusiness<EmployeeRelativeDTO, int>
    {
        object GetByIdFromEmployee(int employeeId, int id, ExpandableFilterDTO p2);
        bool IsExistRelativeType(int employeeId, int p1);
        bool IsExistsByEmployee(int employeeId, int id);
    }
}
