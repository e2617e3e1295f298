using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Employee
{
    public class EmployeeCertificateDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public int CertificateTraId { get; set; }
    }
}
