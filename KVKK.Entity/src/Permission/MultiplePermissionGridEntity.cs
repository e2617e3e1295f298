/*
 * Carries a permission row joined with employee and firm details, with audit stamps through
 * IHaveStamp. Its members match PermissionAnonymGridEntity exactly, and both repeat most
 * PermissionEntity columns but with no Table or Key attribute and with RegistrationId and FirmCode
 * mapped instead of NotMapped.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace KVKK.Entity.Permission
{
    public class MultiplePermissionGridEntity : KVKKEntity, IHaveStamp
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("OZLUKID")]
        public string EmployeeId { get; set; }

        [Column("REGISTRATIONID")]
        public string RegistrationId { get; set; }

        [Column("FIRMCODE")]
        public string FirmCode { get; set; }

        [Column("FIRMNAME")]
        public string FirmName { get; set; }

        [Column("COMPANYCODE")]
        public string Company { get; set; }

        /// <summary>
        /// Only the display name stays NotMapped, so mapper-based loads leave it null until other
        /// code sets it.
        /// </summary>
        [NotMapped, Column("ADISOYADI")]
        public string EmployeeNameSurname { get; set; }

        [Column("MODELID")]
        public int ModelId { get; set; }

        [Column("KATEGORIID")]
        public int? CategoryId { get; set; }

        [Column("KISISELVERIIZNI")]
        public bool PersonalDataPermission { get; set; }

        /// <summary>
        /// Start and end dates are non-nullable, so an unset value is DateTime.MinValue, while the
        /// cancel date can be null.
        /// </summary>
        [Column("IZINBASTAR")]
        public System.DateTime PermissionStartDate { get; set; }

        [Column("IZINBITTAR")]
        public System.DateTime PermissionEndDate { get; set; }

        [Column("IZINIPTALTAR")]
        public System.DateTime? PermissionCancelDate { get; set; }

        [Column("ACIKLAMA")]
        public string Description { get; set; }

        [Column("ANONIMLESTIMI")]
        public bool IsAnonymous { get; set; }

        [Column("ANONIMLESMETARIHI")]
        public System.DateTime? AnonymousDate { get; set; }

        [Column("KAYITYAPAN")]
        public string InsertUser { get; set; }

        [Column("KAYITTARIHI")]
        public System.DateTime? InsertDate { get; set; }

        [Column("GUNCELLEMEYAPAN")]
        public string UpdateUser { get; set; }

        [Column("GUNCELLEMETARIHI")]
        public System.DateTime? UpdateDate { get; set; }

        [Column("ANONIMLESTIREN")]
        public string AnonymousUser { get; set; }
    }
}
