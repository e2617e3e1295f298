/*
 * Links an employee id to a logical reference and to a Windows user id and name.
 */
namespace ObreVio.Objects.Domain.Employee
{
    public class PersonDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public int LogicalRef { get; set; }
        public int WindowsUser { get; set; }
        public string WindowsUserName { get; set; }

    }
}
