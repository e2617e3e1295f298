/*
 * Holds one HR position record keyed by PersonelTitleId, the name EmployeeHRDTO uses for its title
 * id; ISGGuid can be null.
 */
using System;

namespace IntegrationService.Model.HR
{
    public class PositionHRDTO : IHRDTO
    {
        public string PersonelTitleId { get; set; }
        public Nullable<Guid> ISGGuid { get; set; }
        public string Name { get; set; }
        public string CompanyId { get; set; }
        public bool IsActive { get; set; }
        public string Explanation { get; set; }
        public string Code { get; set; }
    }
}
