/*
 * Maps one row of table IS_DEPARTMAN to properties by explicit column name, with DEPARTMENTID as
 * the string key that DepartmentDAO.Get looks up.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace IntegrationService.DataAccess.Entity
{
    [Table("IS_DEPARTMAN")]
    public class DepartmentEntity
    {
        [Key]
        [Column("DEPARTMENTID")]
        public string DepartmentId { get; set; }

        [Column("ISG_GUID")]
        public Guid? ISGGuid { get; set; }

        [Column("COMPANYID")]
        public string CompanyId { get; set; }

        [Column("NAME")]
        public string Name { get; set; }

        /// <summary>
        /// Both bool properties are non-nullable, so a NULL in ISEHSDEPARTMENT or ISACTIVE makes
        /// loading the row fail.
        /// </summary>
        [Column("ISEHSDEPARTMENT")]
        public bool IsEHSDepartment { get; set; }

        [Column("CODE")]
        public string Code { get; set; }

        [Column("ISACTIVE")]
        public bool IsActive { get; set; }

    }
}
