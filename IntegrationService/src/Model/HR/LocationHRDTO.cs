/*
 * Holds one HR location record with contact, tax and social security details as strings, linked to
 * a company by CompanyId and CompanyName.
 */
using System;

namespace IntegrationService.Model.HR
{
    public class LocationHRDTO : IHRDTO
    {
        public string LocationId { get; set; }
        public Nullable<Guid> ISGGuid { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public string CompanyId { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// A plain int, so an unset danger class reads as 0.
        /// </summary>
        public int DangerClass { get; set; }
        /// <summary>
        /// IsSubContructor and IsActive are plain bools and both start false on a new instance.
        /// </summary>
        public bool IsSubContructor { get; set; }
        public bool IsActive { get; set; }
        public string Code { get; set; }
        public string WebSite { get; set; }
        public string Telephone { get; set; }
        public string Fax { get; set; }
        public string TaxOffice { get; set; }
        public string SocialSecurityNumber { get; set; }
        public string Address { get; set; }
        public string TaxNumber { get; set; }
        public string MailAddress { get; set; }
    }
}
