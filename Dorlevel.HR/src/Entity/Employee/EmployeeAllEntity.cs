/*
 * Holds an employee's number, name, activity flag, supervisor id and entity id; a null optional
 * field means no value.
 */
namespace Dorlevel.HR.Entity.Employee
{
    public class EmployeeAllEntity
    {
        public int EmployeeId { get; set; }
        public string EmployeeNo { get; set; }
        public YesNoEnum? Active { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public int? SupervisorId { get; set; }
        public int? EntityId { get; set; }
    }
}
