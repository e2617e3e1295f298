/*
 * Stores a file's raw bytes, name and extension against an employee id in table KVKK_DOSYALAR.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace KVKK.Entity.File
{
    [Table("KVKK_DOSYALAR")]
    public class FileEntity : KVKKEntity
    {
        [Key, Column("ID")]
        public int Id { get; set; }

        [Column("OZLUKID")]
        public string EmployeeId { get; set; }

        [Column("DOSYAADI")]
        public string Name { get; set; }

        /// <summary>
        /// The whole file is held in memory as one array once loaded.
        /// </summary>
        [Column("DOSYAICERIGI")]
        public byte[] Content { get; set; }

        [Column("DOSYAUZANTISI")]
        public string Extension { get; set; }

        /// <summary>
        /// Nullable, so a row without a date loads as null.
        /// </summary>
        [Column("ISLEMTARIHI")]
        public System.DateTime? InsertDate { get; set; }
    }
}
