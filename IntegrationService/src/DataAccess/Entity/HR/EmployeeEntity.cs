/*
 * Maps one row of table IS_OZLUK to an employee record keyed by the string PERSONELID. Its
 * reference columns reuse the key column names of the other entities: LOCATIONID, COMPANYID,
 * DEPARTMENTID, DEPARTMENTUNITID, PERSONELJOBID and PERSONELTITLEID. No navigation properties are
 * declared, so related rows are never joined here and have to be fetched through their own DAOs.
 */
using IntegrationService.DAO.Entity;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace IntegrationService.DataAccess.Entity.HR
{
    [Table("IS_OZLUK")]
    public class EmployeeEntity : NEntity
    {
        [Key]
        [Column("PERSONELID")]
        public string PersonelId { get; set; }

        [Column("ISG_GUID")]
        public Guid? ISGGuid { get; set; }

        [Column("COMPANYID")]
        public string CompanyId { get; set; }

        [Column("LOCATIONID")]
        public string LocationId { get; set; }

        [Column("SSLOCATIONID")]
        public string SsLocationId { get; set; }

        [Column("NAME")]
        public string Name { get; set; }

        [Column("MIDDLENAME")]
        public string MiddleName { get; set; }

        [Column("LASTNAME")]
        public string LastName { get; set; }

        [Column("IDENTITYNO")]
        public string IdentityNo { get; set; }

        [Column("REGISTRYNO")]
        public string RegistryNo { get; set; }

        [Column("CODE")]
        public string Code { get; set; }

        [Column("DEPARTMENTID")]
        public string DepartmentId { get; set; }

        /// <summary>
        /// A name is stored next to each referenced id, so a rename in the referenced table is not
        /// picked up unless this column is updated too.
        /// </summary>
        [Column("DEPARTMENTNAME")]
        public string DepartmentName { get; set; }

        [Column("DEPARTMENTUNITID")]
        public string DepartmentUnitId { get; set; }

        [Column("DEPARTMENTUNITNAME")]
        public string DepartmentUnitName { get; set; }

        [Column("PERSONELJOBID")]
        public string PersonelJobId { get; set; }

        [Column("PERSONELJOBNAME")]
        public string PersonelJobName { get; set; }

        [Column("PERSONELTITLEID")]
        public string PersonelTitleId { get; set; }

        [Column("PERSONELTITLENAME")]
        public string PersonelTitleName { get; set; }

        /// <summary>
        /// Dates are nullable, so missing birth, recruitment or release dates load as null.
        /// </summary>
        [Column("BIRTHDATE")]
        public DateTime? BirthDate { get; set; }

        [Column("BIRTHPLACE")]
        public string BirthPlace { get; set; }

        [Column("SEX")]
        public string Sex { get; set; }

        [Column("CIVILSTATUS")]
        public string CivilStatus { get; set; }

        [Column("BLOODGROUP")]
        public string BloodGroup { get; set; }

        [Column("EDUCATIONSTATUS")]
        public string EducationStatus { get; set; }

        [Column("RECRUITMENTDATE")]
        public DateTime? RecruitmentDate { get; set; }

        [Column("RELEASEDATE")]
        public DateTime? ReleaseDate { get; set; } 

        [Column("MOBILEPHONE")]
        public string MobilePhone { get; set; }

        [Column("OFFICEPHONE")]
        public string OfficePhone { get; set; }

        [Column("HOMEPHONE")]
        public string HomePhone { get; set; }

        [Column("EMAIL")]
        public string Email { get; set; }

        [Column("ADDRESS")]
        public string Address { get; set; }

        [Column("PERSONALEMAIL")]
        public string PersonalEmail { get; set; }

        /// <summary>
        /// Non-nullable, so the ISACTIVE column must hold a value on every row loaded.
        /// </summary>
        [Column("ISACTIVE")]
        public bool IsActive { get; set; }
    }
}
