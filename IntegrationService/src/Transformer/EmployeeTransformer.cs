/*
 * Converts an HR-side EmployeeHRDTO into the safety-health PersonelTemp, building a new object on
 * each call. Most fields are copied as they are. The three dates go through
 * DateUtils.ConvertToDateString, and the phone fields are renamed on the way.
 */
using PostSharp.Aspects;
using PostSharp.Serialization;
using IntegrationService.Aspect;
using IntegrationService.Model.HR;
using IntegrationService.Util;

namespace IntegrationService.Transformer
{
    public class EmployeeTransformer : ITransformer<EmployeeHRDTO, SafetyHealthIntegration.PersonelTemp>
    {
        /// <summary>
        /// Virtual and carrying the PostSharp TransformerAspect, like the other HR-to-SH
        /// transformers; a null sourceDto throws a NullReferenceException at the first property
        /// read.
        /// </summary>
        [TransformerAspect]
        public virtual SafetyHealthIntegration.PersonelTemp HRToSH(EmployeeHRDTO sourceDto)
        {
            var definition = new SafetyHealthIntegration.PersonelTemp();
            definition.PersonelId = sourceDto.PersonelId;
            definition.CompanyId = sourceDto.CompanyId;
            definition.LocationId = sourceDto.LocationId;
            definition.SsLocationId = sourceDto.SsLocationId;
            definition.Name = sourceDto.Name;
            definition.MiddleName = sourceDto.MiddleName;
            definition.LastName = sourceDto.LastName;
            definition.IdentityNo = sourceDto.IdentityNo;
            definition.RegistryNo = sourceDto.RegistryNo;
            definition.Code = sourceDto.Code;
            // Department, unit, job and title are each sent as both id and name, so the target
            // receives the names without having to look them up.
            definition.DepartmentId = sourceDto.DepartmentId;
            definition.DepartmentName = sourceDto.DepartmentName;
            definition.DepartmentUnitId = sourceDto.DepartmentUnitId;
            definition.DepartmentUnitName = sourceDto.DepartmentUnitName;
            definition.PersonelJobId = sourceDto.PersonelJobId;
            definition.PersonelJobName = sourceDto.PersonelJobName;
            definition.PersonelTitleId = sourceDto.PersonelTitleId;
            definition.PersonelTitleName = sourceDto.PersonelTitleName;
            // BirthDate, RecruitmentDate and ReleaseDate are each converted by
            // DateUtils.ConvertToDateString, and its output format is what the target receives.
            definition.BirthDate = DateUtils.ConvertToDateString(sourceDto.BirthDate);
            definition.BirthPlace = sourceDto.BirthPlace;
            definition.Sex = sourceDto.Sex;
            definition.CivilStatus = sourceDto.CivilStatus;
            definition.BloodGroup = sourceDto.BloodGroup;
            definition.EducationStatus = sourceDto.EducationStatus;
            definition.RecruitmentDate = DateUtils.ConvertToDateString(sourceDto.RecruitmentDate);
            definition.ReleaseDate = DateUtils.ConvertToDateString(sourceDto.ReleaseDate);
            // MobilePhone, OfficePhone and HomePhone map to the differently named MobilePhoneNo,
            // OfficePhoneNo and HomePhoneNo.
            definition.MobilePhoneNo = sourceDto.MobilePhone;
            definition.OfficePhoneNo = sourceDto.OfficePhone;
            definition.HomePhoneNo = sourceDto.HomePhone;
            definition.Email = sourceDto.Email;
            definition.Address = sourceDto.Address;
            definition.PersonalEmail = sourceDto.PersonalEmail;
            definition.IsActive = sourceDto.IsActive;
            return definition;
        }
    }
}
