namespace Dorlevel.HR.Entity.Employee
{
    public class EmployeeAllEntity
    {
        public string Active { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
    }
}
