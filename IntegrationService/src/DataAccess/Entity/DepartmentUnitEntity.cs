/*
 * Maps one row of table IS_BIRIM to properties by explicit column name, with DEPARTMENTUNITID as
 * the string key that DepartmentUnitDAO.Get looks up.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace IntegrationService.DataAccess.Entity
{
    [Table("IS_BIRIM")]
    public class DepartmentUnitEntity
    {
        [Key]
        [Column("DEPARTMENTUNITID")]
        public string DepartmentUnitId { get; set; }

        [Column("ISG_GUID")]
        public Guid? ISGGuid { get; set; }

        [Column("COMPANYID")]
        public string CompanyId { get; set; }

        [Column("NAME")]
        public string Name { get; set; }

        /// <summary>
        /// Both bool properties are non-nullable, so a NULL in ISEHSUNIT or ISACTIVE makes loading
        /// the row fail.
        /// </summary>
        [Column("ISEHSUNIT")]
        public bool IsEHSUnit { get; set; }

        [Column("CODE")]
        public string Code { get; set; }

        [Column("ISACTIVE")]
        public bool IsActive { get; set; }

    }
}
