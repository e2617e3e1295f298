namespace Dorlevel.HR.Entity.Employee
{
    public class EmployeeNameSurnameEntity
    {

    }
}
