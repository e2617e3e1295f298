namespace Dorlevel.HR.Entity.EmpDebit
{
    public class EmployeeDebitRequestEntity
    {

    }
}
