/*
 * Holds one HR company record as settable properties; ISGGuid is a nullable Guid, so it can be
 * absent, and both flags start false.
 */
using System;

namespace IntegrationService.Model.HR
{
    public class CompanyHRDTO : IHRDTO
    {
        public string CompanyId { get; set; }
        public Nullable<Guid> ISGGuid { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public bool IsActive { get; set; }
        public bool IsPHSU { get; set; }
    }
}
