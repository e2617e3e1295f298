/*
 * A reference on a CV: relation, name, appellation, association, sector code, phone, GSM and
 * email, all strings.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Recruit
{
    public class CvReferenceDTO : IHRDTO
    {
        public string Relation { get; set; }
        public string Name { get; set; }
        public string Appellation { get; set; }
        public string Association { get; set; }
        public string SectorCode { get; set; }
        public string Phone { get; set; }
        public string GSM { get; set; }
        public string Email { get; set; }
    }
}
