/*
 * Holds one HR employee record as settable properties; company, location, department, unit, job
 * and title are carried as string ids, the last four also with their names.
 */
using System;

namespace IntegrationService.Model.HR
{
    public class EmployeeHRDTO : IHRDTO
    {
        public string PersonelId { get; set; }
        /// <summary>
        /// Nullable, so a record with no such Guid assigned keeps null here.
        /// </summary>
        public Nullable<Guid> ISGGuid { get; set; }
        public string CompanyId { get; set; }
        public string LocationId { get; set; }
        public string SsLocationId { get; set; }
        public string Name { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string IdentityNo { get; set; }
        public string RegistryNo { get; set; }
        public string Code { get; set; }
        public string DepartmentId { get; set; }
        public string DepartmentName { get; set; }
        public string DepartmentUnitId { get; set; }
        public string DepartmentUnitName { get; set; }
        /// <summary>
        /// Same name as the key of ProfessionHRDTO, just as PersonelTitleId below matches the key
        /// of PositionHRDTO.
        /// </summary>
        public string PersonelJobId { get; set; }
        public string PersonelJobName { get; set; }
        public string PersonelTitleId { get; set; }
        public string PersonelTitleName { get; set; }
        /// <summary>
        /// BirthDate, RecruitmentDate and ReleaseDate are nullable, so a missing date stays null
        /// rather than DateTime.MinValue.
        /// </summary>
        public Nullable<DateTime> BirthDate { get; set; }
        public string BirthPlace { get; set; }
        public string Sex { get; set; }
        public string CivilStatus { get; set; }
        public string BloodGroup { get; set; }
        public string EducationStatus { get; set; }
        public Nullable<DateTime> RecruitmentDate { get; set; }
        public Nullable<DateTime> ReleaseDate { get; set; }
        public string MobilePhone { get; set; }
        public string OfficePhone { get; set; }
        public string HomePhone { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string PersonalEmail { get; set; }
        /// <summary>
        /// A plain bool, so a new instance starts inactive.
        /// </summary>
        public bool IsActive { get; set; }
    }
}
