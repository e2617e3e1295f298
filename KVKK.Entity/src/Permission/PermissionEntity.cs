/*
 * Maps permission records from KVKK_VIEW_IZINKAYITLARI, keyed by Id and linked to an employee by
 * the string EmployeeId. It implements both IHaveStamp and IHaveWorkArea, the only shown class to
 * do so, and adds five NotMapped display fields for registration, firm, company and name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace KVKK.Entity.Permission
{
    [Table("KVKK_VIEW_IZINKAYITLARI")]
    public class PermissionEntity : KVKKEntity, IHaveStamp, IHaveWorkArea
    {
        [Key, Column("ID")]
        public int Id { get; set; }

        [Column("OZLUKID")]
        public string EmployeeId { get; set; }

        /// <summary>
        /// The mapper ignores these five properties and their Column names, so they stay null after
        /// a load unless other code fills them.
        /// </summary>
        [NotMapped, Column("REGISTRATIONID")]
        public string RegistrationId { get; set; }

        [NotMapped, Column("FIRMCODE")]
        public string FirmCode { get; set; }

        [NotMapped, Column("FIRMNAME")]
        public string FirmName { get; set; }

        [NotMapped, Column("COMPANYNAME")]
        public string CompanyName { get; set; }

        [NotMapped, Column("ADISOYADI")]
        public string EmployeeNameSurname { get; set; }

        [Column("MODELID")]
        public int ModelId { get; set; }

        [Column("KATEGORIID")]
        public int? CategoryId { get; set; }

        [Column("KISISELVERIIZNI")]
        public bool PersonalDataPermission { get; set; }

        [Column("IZINBASTAR")]
        public System.DateTime PermissionStartDate { get; set; }

        /// <summary>
        /// The end date is required, while the cancel date below is nullable and reads null when
        /// none is stored.
        /// </summary>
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

        /// <summary>
        /// WorkArea satisfies IHaveWorkArea and is mapped, unlike in the grid entities, which lack
        /// it.
        /// </summary>
        [Column("WORKAREA")]
        public string WorkArea { get; set; }
    }
}
