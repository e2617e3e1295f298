/*
 * Short employee view with numeric Code, string EmployeeCode, name parts, an Active string and an
 * image string; NameSurname and Description both carry the EmployeeName key.
 */
namespace ObreVio.Objects.Domain.Employee
{
    public class EmployeeSummaryDTO : IHRDTO
    {
        public int Code { get; set; }
        public string Name { get; set; }

        public virtual string Surname { get; set; }

        [LDisplay("EmployeeName")]
        public virtual string NameSurname { get; set; }

        public virtual string EmployeeCode { get; set; }
        public virtual string Active { get; set; }

        [LDisplay("EmployeeName")]
        public string Description { get; set; }
        public string Image { get; set; }
    }
}
