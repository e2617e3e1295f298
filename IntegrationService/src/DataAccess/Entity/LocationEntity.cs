/*
 * Maps one row of table IS_SIRKET to a location record keyed by the string LOCATIONID, which is
 * the column EmployeeEntity carries as LocationId. It also stores the owning company as both
 * COMPANYID and COMPANYNAME, along with contact, tax and address text columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace IntegrationService.DataAccess.Entity
{
    [Table("IS_SIRKET")]
    public class LocationEntity
    {
        [Key]
        [Column("LOCATIONID")]
        public string LocationId { get; set; }

        [Column("ISG_GUID")]
        public Guid? ISGGuid { get; set; }

        [Column("NAME")]
        public string Name { get; set; }

        [Column("TITLE")]
        public string Title { get; set; }

        [Column("COMPANYID")]
        public string CompanyId { get; set; }
        [Column("COMPANYNAME")]
        public string CompanyName { get; set; }
        /// <summary>
        /// DangerClass is a non-nullable Int32, and IsSubContructor and IsActive are non-nullable
        /// bools, so a NULL in any of these three columns fails the load.
        /// </summary>
        [Column("DANGERCLASS")]
        public Int32 DangerClass { get; set; }
        /// <summary>
        /// The property and column names are spelled SubContructor, so any rename must keep the
        /// column attribute matching the table.
        /// </summary>
        [Column("ISSUBCONTRUCTOR")]
        public bool IsSubContructor { get; set; }

        [Column("ISACTIVE")]
        public bool IsActive { get; set; }

        [Column("CODE")]
        public string Code { get; set; }
        [Column("WEBSITE")]
        public string WebSite { get; set; }
        [Column("TELEPHONE")]
        public string Telephone { get; set; }
        [Column("FAX")]
        public string Fax { get; set; }
        [Column("TAXOFFICE")]
        public string TaxOffice { get; set; }
        [Column("SOCIALSECURITYNUMBER")]
        public string SocialSecurityNumber { get; set; }
        [Column("ADDRESS")]
        public string Address { get; set; }
        [Column("TAXNUMBER")]
        public string TaxNumber { get; set; }
        [Column("MAILADDRESS")]
        public string MailAddress { get; set; }
    }
}
