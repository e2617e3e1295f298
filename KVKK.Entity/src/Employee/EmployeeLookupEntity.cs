/*
 * Reads employee rows from KVKK_VIEW_OZLUK_REHBER, keyed by the string EmployeeId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace KVKK.Entity.Employee
{
    [Table("KVKK_VIEW_OZLUK_REHBER")]
    public class EmployeeLookupEntity : KVKKEntity
    {
        [Key, Column("OZLUKID")]
        public string EmployeeId { get; set; }

        [Column("ISYERI")]
        public string Company { get; set; }

        [Column("SICILNO")]
        public string RegistrationId { get; set; }

        /// <summary>
        /// NotMapped makes the mapper skip this property, so its Column name has no effect and the
        /// value must be filled by other code.
        /// </summary>
        [NotMapped, Column("ADISOYADI")]
        public string EmployeeNameSurname { get; set; }

        [Column("GIRISTAR")]
        public System.DateTime? EmploymentDate { get; set; }

        [Column("CIKISTAR")]
        public System.DateTime? EmploymentEndDate { get; set; }

        [Column("AKTIF")]
        public bool IsActive { get; set; }
    }
}
