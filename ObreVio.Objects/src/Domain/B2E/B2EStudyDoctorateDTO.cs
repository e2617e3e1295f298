/*
 * Records a doctorate: university type, university, section, institute, country and city, each as
 * a nullable code beside a lookup object, plus graduation year and status, a description and a
 * preparatory-education flag. Five free-text Other fields, each with a length argument of 250, sit
 * beside the coded lookups. Unlike the first university record, it has no begin year and no grade.
 * The using alias binds YesNoEnum to the ObreVio.Objects.Enums type, so the name resolves there
 * even though Enums.Performance is also imported.
 */
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain.Geographical;
using ObreVio.Objects.Enums;
using ObreVio.Objects.Enums.Performance;

using YesNoEnum = ObreVio.Objects.Enums.YesNoEnum;

namespace ObreVio.Objects.Domain.B2E
{
    public class B2EStudyDoctorateDTO : IHRDTO
    {
        [LDisplay("UniversityType")]
        public int? DoctorateUniversityTypeCode { get; set; }
        [LDisplay("UniversityType")]
        public UniversityTypeDTO DoctorateUniversityType { get; set; }
        /// <summary>
        /// The code and the object have different display arguments, DoctorateUniversityName and
        /// UniversityName.
        /// </summary>
        [LDisplay("DoctorateUniversityName")]
        public int? DoctorateUniversityCode { get; set; }
        [LDisplay("UniversityName")]
        public UniversityDTO DoctorateUniversity { get; set; }
        [LDisplay("Section")]
        public int? DoctorateUniversitySectionCode { get; set; }
        [LDisplay("Section")]
        public UniversitySectionDTO DoctorateUniversitySection { get; set; }
        [LDisplay("Country")]
        public int? DoctorateCountryCode { get; set; }
        [LDisplay("Country")]
        public CountryDTO DoctorateCountry { get; set; }
        /// <summary>
        /// The city code is a string, whereas the country and university codes are nullable ints.
        /// </summary>
        [LDisplay("DoctorateUniversityStudiedCity")]
        public string DoctorateCityCode { get; set; }
        [LDisplay("City")]
        public CityDTO DoctorateCity { get; set; }
        [LDisplay("EndYear")]
        public int? DoctorateGraduationYear { get; set; }
        /// <summary>
        /// Graduation status is a nullable enum, so an unset status stays null instead of taking
        /// the enum's default value.
        /// </summary>
        [LDisplay("IsGraduated")]
        public GraduationStatuTypeEnum? IsGraduatedFromDoctorate { get; set; }
        [LDisplay("Description")]
        [LStringLength(255)]
        public string DoctorateDescription { get; set; }
        [LDisplay("PrepEducation")]
        public YesNoEnum? DoctorateUniversityPrepEducation { get; set; }
        [LDisplay("Institute")]
        public int? DoctorateUniversityInstituteCode { get; set; }
        [LDisplay("InstituteName")]
        public UniversityInstituteDTO DoctorateUniversityInstitute { get; set; }

        [LStringLength(250)]
        [LDisplay("OtherUniversity")]
        public string DoctorateUniversityOther { get; set; }

        [LStringLength(250)]
        [LDisplay("OtherCountry")]
        public string DoctorateUniversityCountryOther { get; set; }

        [LStringLength(250)]
        [LDisplay("OtherCity")]
        public string DoctorateUniversityCityOther { get; set; }

        [LStringLength(250)]
        [LDisplay("OtherInstitute")]
        public string DoctorateUniversityInstituteOther { get; set; }

        [LStringLength(250)]
        [LDisplay("OtherSection")]
        public string DoctorateUniversitySectionOther { get; set; }
    }
}
