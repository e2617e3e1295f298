/*
 * Holds one HR department record, tied to its company by the string CompanyId; ISGGuid can be null
 * and both bool flags start false.
 */
using System;

namespace IntegrationService.Model.HR
{
    public class DepartmentHRDTO : IHRDTO
    {
        public string DepartmentId { get; set; }
        public Nullable<Guid> ISGGuid { get; set; }
        public string CompanyId { get; set; }
        public string Name { get; set; }
        public bool IsEHSDepartment { get; set; }
        public string Code { get; set; }
        public bool IsActive { get; set; }
    }
}
