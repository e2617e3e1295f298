/*
 * Holds one HR profession record keyed by PersonelJobId; ISGGuid can be null and IsActive starts
 * false.
 */
using System;

namespace IntegrationService.Model.HR
{
    public class ProfessionHRDTO : IHRDTO
    {
        public string PersonelJobId { get; set; }
        public Nullable<Guid> ISGGuid { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
    }
}
