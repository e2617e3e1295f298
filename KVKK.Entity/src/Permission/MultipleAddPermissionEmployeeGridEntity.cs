/*
 * Carries one employee row with firm, company, registration and employment-date fields, mapped to
 * English column names and keyed by EmployeeId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace KVKK.Entity.Permission
{
    public class MultipleAddPermissionEmployeeGridEntity : KVKKEntity
    {
        [Key, Column("EMPLOYEEID")]
        public string EmployeeId { get; set; }

        [Column("ISACTIVE")]
        public bool IsActive { get; set; }

        /// <summary>
        /// FirmCode is an int here but a string in the permission grid entities, so copying between
        /// them needs a conversion.
        /// </summary>
        [Column("FIRMCODE")]
        public int FirmCode { get; set; }

        [Column("FIRMNAME")]
        public string FirmName { get; set; }

        [Column("COMPANYCODE")]
        public string Company { get; set; }

        [Column("REGISTRATIONID")]
        public string RegistrationId { get; set; }

        [NotMapped, Column("EMPLOYEENAMESURNAME")]
        public string EmployeeNameSurname { get; set; }

        [Column("INDATE")]
        public System.DateTime? EmploymentDate { get; set; }

        [Column("OUTDATE")]
        public System.DateTime? EmploymentEndDate { get; set; }
    }
}
