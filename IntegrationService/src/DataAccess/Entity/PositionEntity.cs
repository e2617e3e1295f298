/*
 * Maps one row of table IS_POZISYON keyed by PERSONELTITLEID, the same column name EmployeeEntity
 * uses for its title reference.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace IntegrationService.DataAccess.Entity
{
    [Table("IS_POZISYON")]
    public class PositionEntity
    {
        [Key]
        [Column("PERSONELTITLEID")]
        public string PersonelTitleId { get; set; }

        [Column("ISG_GUID")]
        public Guid? ISGGuid { get; set; }

        [Column("NAME")]
        public string Name { get; set; }

        [Column("COMPANYID")]
        public string CompanyId { get; set; }

        /// <summary>
        /// Non-nullable, so a NULL ISACTIVE fails when the row is loaded.
        /// </summary>
        [Column("ISACTIVE")]
        public bool IsActive { get; set; }

        [Column("EXPLANATION")]
        public string Explanation { get; set; }

        [Column("CODE")]
        public string Code { get; set; }

    }
}
