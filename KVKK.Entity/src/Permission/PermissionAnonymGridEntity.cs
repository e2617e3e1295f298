/*
 * Carries the same permission, employee, firm and stamp fields as MultiplePermissionGridEntity,
 * member for member, under the same column names.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace KVKK.Entity.Permission
{
    public class PermissionAnonymGridEntity : KVKKEntity, IHaveStamp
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
        /// NotMapped, so the mapper leaves this null and other code must fill it.
        /// </summary>
        [NotMapped, Column("ADISOYADI")]
        public string EmployeeNameSurname { get; set; }

        [Column("MODELID")]
        public int ModelId { get; set; }

        /// <summary>
        /// CategoryId is nullable while ModelId is not, so a row may lack a category but ModelId
        /// reads 0 when unset.
        /// </summary>
        [Column("KATEGORIID")]
        public int? CategoryId { get; set; }

        [Column("KISISELVERIIZNI")]
        public bool PersonalDataPermission { get; set; }

        [Column("IZINBASTAR")]
        public System.DateTime PermissionStartDate { get; set; }

        [Column("IZINBITTAR")]
        public System.DateTime PermissionEndDate { get; set; }

        [Column("IZINIPTALTAR")]
        public System.DateTime? PermissionCancelDate { get; set; }

        [Column("ACIKLAMA")]
        public string Description { get; set; }

        /// <summary>
        /// IsAnonymous, AnonymousDate and AnonymousUser form a group; the date and user are
        /// nullable while the flag defaults to false.
        /// </summary>
        [Column("ANONIMLESTIMI")]
        public bool IsAnonymous { get; set; }

        [Column("ANONIMLESMETARIHI")]
        public System.DateTime? AnonymousDate { get; set; }

        /// <summary>
        /// The four stamp properties satisfy IHaveStamp and are all mapped here, unlike in
        /// PermissionLogEntity.
        /// </summary>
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
