using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    /// <summary>A reference of the employee (the fields of the CV's reference, and its notes).</summary>
    public class EmployeeReferenceDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public int ReferenceID { get; set; }
        public string Relation { get; set; }
        public string Name { get; set; }
        public string Appellation { get; set; }
        public string Association { get; set; }
        public string SectorCode { get; set; }
        public string Phone { get; set; }
        public string GSM { get; set; }
        public string Email { get; set; }
        public string Notes { get; set; }
    }
}
