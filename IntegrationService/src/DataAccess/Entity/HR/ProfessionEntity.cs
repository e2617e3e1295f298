/*
 * Maps one row of table IS_MESLEK keyed by PERSONELJOBID, the same column name EmployeeEntity uses
 * for its job reference.
 */
using IntegrationService.DAO.Entity;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace IntegrationService.DataAccess.Entity.HR
{
    [Table("IS_MESLEK")]
    public class ProfessionEntity : NEntity
    {
        [Key]
        [Column("PERSONELJOBID")]
        public string PersonelJobId { get; set; }

        [Column("ISG_GUID")]
        public Guid? ISGGuid { get; set; }

        [Column("NAME")]
        public string Name { get; set; }

        /// <summary>
        /// Non-nullable, so a NULL ISACTIVE fails when loaded.
        /// </summary>
        [Column("ISACTIVE")]
        public bool IsActive { get; set; }

    }
}
