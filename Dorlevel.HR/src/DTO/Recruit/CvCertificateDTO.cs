/*
 * A certificate on a CV, given by code or by CertificateOthersName, with begin and end dates as
 * strings, an association and a definition.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Recruit
{
    public class CvCertificateDTO : IHRDTO
    {
        public string CertificateCode { get; set; }
        public string CertificateOthersName { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string Association { get; set; }
        public string Definition { get; set; }
    }
}
