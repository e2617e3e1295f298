/*
 * Reference lists used for education records: certificates, high-school sections and types, and
 * universities with their types, faculties, institutes, sections and education types. Each class
 * is a BaseBusiness over its DTO with an int key and passes "Code" to the base constructor. Only
 * certificates add anything, a method that offers their list as select items.
 */
using System.Collections.Generic;
using System.Linq;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Business.Interfaces.School;
using Dorlevel.HR.Business;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain.Education;

namespace Dorlevel.HR.Business.School
{
    public class CertificateBusiness : BaseBusiness<CertificateDTO, int>, ICertificateBusiness
    {
        public CertificateBusiness() : base("Code") { }

        /// <summary>The certificates, as choices of a condition.</summary>
        public List<SelectListItemDto> GetCertificateConditionList()
        {
            // Each certificate becomes one item whose value is its Code as text and whose label is
            // its Name, in the order Find returns them.
            return Find(null).Select(c => new SelectListItemDto(c.Code.ToString(), c.Name)).ToList();
        }
    }

    /// <summary>
    /// Like the classes that follow, this one adds no members; all it offers comes from
    /// BaseBusiness.
    /// </summary>
    public class HighSchoolSectionBusiness : BaseBusiness<HighSchoolSectionDTO, int>, IHighSchoolSectionBusiness
    {
        public HighSchoolSectionBusiness() : base("Code") { }
    }

    public class HighSchoolTypeBusiness : BaseBusiness<HighSchoolTypeDTO, int>, IHighSchoolTypeBusiness
    {
        public HighSchoolTypeBusiness() : base("Code") { }
    }

    public class UniversityBusiness : BaseBusiness<UniversityDTO, int>, IUniversityBusiness
    {
        public UniversityBusiness() : base("Code") { }
    }

    public class UniversityEducationTypeBusiness : BaseBusiness<UniversityEducationTypeDTO, int>, IUniversityEducationTypeBusiness
    {
        public UniversityEducationTypeBusiness() : base("Code") { }
    }

    public class UniversityFacultyBusiness : BaseBusiness<UniversityFacultyDTO, int>, IUniversityFacultyBusiness
    {
        public UniversityFacultyBusiness() : base("Code") { }
    }

    public class UniversityInstituteBusiness : BaseBusiness<UniversityInstituteDTO, int>, IUniversityInstituteBusiness
    {
        public UniversityInstituteBusiness() : base("Code") { }
    }

    public class UniversitySectionBusiness : BaseBusiness<UniversitySectionDTO, int>, IUniversitySectionBusiness
    {
        public UniversitySectionBusiness() : base("Code") { }
    }

    public class UniversityTypeBusiness : BaseBusiness<UniversityTypeDTO, int>, IUniversityTypeBusiness
    {
        public UniversityTypeBusiness() : base("Code") { }
    }
}
