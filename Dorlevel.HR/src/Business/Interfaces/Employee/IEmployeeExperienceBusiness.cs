using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.DTO.General;

namespace Dorlevel.HR.Business.Interfaces.Employee
{
    public interface IEmployeeExperienceBusiness : IBaseBusiness<EmployeeExperienceDTO, int>
    {
        object GetByIdFromEmployee(int employeeId, int id, ExpandableFilterDTO p2);
        bool IsExistsByEmployee(int employeeId, int id);
    }
}
