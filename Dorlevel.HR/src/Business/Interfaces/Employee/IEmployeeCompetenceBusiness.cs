/*
 * Business contract for EmployeeCompetenceDTO records keyed by int, adding a read and an existence
 * check scoped to an employee, with the employee id first.
 */
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Employee;

namespace Dorlevel.HR.Business.Interfaces.Employee
{
    public interface IEmployeeCompetenceBusiness : IBaseBusiness<EmployeeCompetenceDTO, int>
    {
        EmployeeCompetenceDTO GetByIdFromEmployee(int employeeId, int id, ExpandableFilterDTO filter);
        bool IsExistsByEmployee(int employeeId, int id);
    }
}
