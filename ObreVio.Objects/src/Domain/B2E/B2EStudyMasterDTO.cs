/*
 * Records a master's degree. University type, university, section, institute, country and city are
 * each a nullable code beside a lookup object. It also holds grade with note system, begin year,
 * graduation year and status, a thesis flag, a description and a preparatory flag. Free-text Other
 * fields with a length argument of 250 sit beside the coded lookups. A using alias binds
 * YesNoEnum, which both the thesis flag and the preparatory flag use, to the ObreVio.Objects.Enums
 * type.
 */
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain.Geographical;
using ObreVio.Objects.Enums;
using ObreVio.Objects.Enums.Performance;

using YesNoEnum = ObreVio.Objects.Enums.YesNoEnum;

namespace ObreVio.Objects.Domain.B2E
{
    public class B2EStudyMasterDTO : IHRDTO
    {
        [LDisplay("UniversityType")]
        public int? MasterUniversityTypeCode { get; set; }
        [LDisplay("UniversityType")]
        public UniversityTypeDTO MasterUniversityType { get; set; }
        /// <summary>
        /// The object has the display argument Master and its code has MasterUniversityName. The
        /// two are not linked in this class.
        /// </summary>
        [LDisplay("Master")]
        public UniversityDTO MasterUniversity { get; set; }
        [LDisplay("MasterUniversityName")]
        public int? MasterUniversityCode { get; set; }
        [LDisplay("Section")]
        public int? MasterUniversitySectionCode { get; set; }
        [LDisplay("Section")]
        public UniversitySectionDTO MasterUniversitySection { get; set; }
        /// <summary>
        /// The city code is a string, while the country code is a nullable int.
        /// </summary>
        [LDisplay("MasterUniversityStudiedCity")]
        public string MasterCityCode { get; set; }
        [LDisplay("Country")]
        public int? MasterCountryCode { get; set; }
        [LDisplay("Country")]
        public CountryDTO MasterCountry { get; set; }
        [LDisplay("City")]
        public CityDTO MasterCity { get; set; }
        [LDisplay("NoteSystem")]
        public NoteSystemTypeEnum? MasterNoteSystem { get; set; }
        /// <summary>
        /// The grade is a nullable double read against MasterNoteSystem, with no range check here.
        /// </summary>
        [LDisplay("GraduationGrade")]
        public double? MasterGraduationGrade { get; set; }
        [LDisplay("BeginYear")]
        public int? MasterBeginYear { get; set; }
        [LDisplay("PrepEducation")]
        public YesNoEnum? MasterPrepEducation { get; set; }
        [LDisplay("IsGraduatedThesis")]
        public YesNoEnum? IsGraduatedThesis { get; set; }

        /// <summary>
        /// The end year is stored as MasterGraduationYear under the EndYear display argument.
        /// Nothing here checks it against MasterBeginYear.
        /// </summary>
        [LDisplay("EndYear")]
        public int? MasterGraduationYear { get; set; }
        [LDisplay("IsGraduated")]
        public GraduationStatuTypeEnum? IsGraduatedFromMaster { get; set; }
        [LDisplay("Description")]
        [LStringLength(255)]
        public string MasterDescription { get; set; }
        [LDisplay("Institute")]
        public int? MasterUniversityInstituteCode { get; set; }
        [LDisplay("InstituteName")]
        public UniversityInstituteDTO MasterUniversityInstitute { get; set; }

        [LStringLength(250)]
        [LDisplay("OtherUniversity")]
        public string MasterUniversityOther { get; set; }

        [LStringLength(250)]
        [LDisplay("OtherCountry")]
        public string MasterUniversityCountryOther { get; set; }

        [LStringLength(250)]
        [LDisplay("OtherCityLabel")]
        public string MasterUniversityCityOther { get; set; }

        [LStringLength(250)]
        [LDisplay("OtherInstitute")]
        public string MasterUniversityInstituteOther { get; set; }

        [LStringLength(250)]
        [LDisplay("OtherSection")]
        public string MasterUniversitySectionOther { get; set; }
    }
}
