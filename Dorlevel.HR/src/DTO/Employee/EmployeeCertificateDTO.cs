using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeeCertificateDTO : IHRDTO
    {
        public string EmployeeId { get; set; }
        public string CertificateTraId { get; set; }
    }
}
