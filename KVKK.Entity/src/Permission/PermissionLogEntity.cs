/*
 * Logs an operation on a permission into KVKK_IZINKAYITLARILOG, pointing to it through the integer
 * PermissionId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace KVKK.Entity.Permission
{
    [Table("KVKK_IZINKAYITLARILOG")]
    public class PermissionLogEntity : KVKKEntity, IHaveStamp
    {
        [Key, Column("ID")]
        public int Id { get; set; }

        [Column("OZLUKID")]
        public string EmployeeId { get; set; }

        [Column("IZINID")]
        public int PermissionId { get; set; }

        [Column("MODELID")]
        public int ModelId { get; set; }

        [Column("ISLEM")]
        public string Operation { get; set; }

        /// <summary>
        /// These two satisfy IHaveStamp but are NotMapped, so only the insert user and date are
        /// stored.
        /// </summary>
        [NotMapped]
        public string UpdateUser { get; set; }

        [NotMapped]
        public System.DateTime? UpdateDate { get; set; }

        /// <summary>
        /// The insert stamps map to the log's own operation columns.
        /// </summary>
        [Column("ISLEMYAPAN")]
        public string InsertUser { get; set; }

        [Column("ISLEMTARIHI")]
        public System.DateTime? InsertDate { get; set; }
    }
}
