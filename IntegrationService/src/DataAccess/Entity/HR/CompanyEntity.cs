/*
 * Maps one row of table IS_ISLETME by column name, with COMPANYID as its string key, the same
 * column name other entities carry as CompanyId.
 */
using IntegrationService.DAO.Entity;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace IntegrationService.DataAccess.Entity.HR
{
    [Table("IS_ISLETME")]
    public class CompanyEntity : NEntity
    {
        [Key]
        [Column("COMPANYID")]
        public string CompanyId { get; set; }

        [Column("ISG_GUID")]
        public Guid? ISGGuid { get; set; }

        [Column("NAME")]
        public string Name { get; set; }

        [Column("CODE")]
        public string Code { get; set; }
        /// <summary>
        /// Non-nullable bools, so NULL in ISACTIVE or ISPHSU fails materialization.
        /// </summary>
        [Column("ISACTIVE")]
        public bool IsActive { get; set; }
        [Column("ISPHSU")]
        public bool IsPHSU { get; set; }

    }
}
