namespace Dorlevel.HR.Entity.Employee
{
    /// <summary>An employee's id with the name and surname shown for them.</summary>
    public class EmployeeNameSurnameEntity
    {
        public virtual int Id { get; set; }
        public virtual string NameSurname { get; set; }
    }
}
