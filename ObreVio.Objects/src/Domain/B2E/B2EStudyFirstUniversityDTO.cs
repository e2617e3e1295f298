/*
 * Records the first university attended. University, education type, section, faculty, country and
 * city are each a nullable code beside a lookup object. It also holds scholarship, grade with its
 * note system, begin and end years, graduation status, description and a preparatory flag.
 * Free-text Other fields with a length argument of 250 sit beside the coded lookups, and a using
 * alias binds YesNoEnum to the ObreVio.Objects.Enums type.
 */
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain.Geographical;
using ObreVio.Objects.Enums;
using ObreVio.Objects.Enums.Performance;

using YesNoEnum = ObreVio.Objects.Enums.YesNoEnum;

namespace ObreVio.Objects.Domain.B2E
{
    public class B2EStudyFirstUniversityDTO : IHRDTO
    {
        [LDisplay("UniversityName")]
        public UniversityDTO FirstUniversity { get; set; }
        [LDisplay("FirstUniversity")]
        public int? FirstUniversityCode { get; set; }
        [LDisplay("EducationType")]
        public UniversityEducationTypeDTO FirstUniversityEducationType { get; set; }
        [LDisplay("EducationType")]
        public int? FirstUniversityEducationTypeCode { get; set; }
        /// <summary>
        /// The university type appears twice: as the nullable UniversityTypeEnum here and as the
        /// University1Type object with its code further down. This class does not relate the two.
        /// </summary>
        [LDisplay("UniversityType")]
        public UniversityTypeEnum? FirstUniversityType { get; set; }
        [LDisplay("Section")]
        public UniversitySectionDTO FirstUniversitySection { get; set; }
        [LDisplay("Section")]
        public int? FirstUniversitySectionCode { get; set; }
        [LDisplay("FacultyName")]
        public UniversityFacultyDTO FirstUniversityFaculty { get; set; }
        [LDisplay("FirstUniversityFaculty")]
        public int? FirstUniversityFacultyCode { get; set; }
        [LDisplay("Country")]
        public int? FirstUniversityCountryCode { get; set; }
        [LDisplay("Country")]
        public CountryDTO FirstUniversityCountry { get; set; }
        /// <summary>
        /// The city code is a string, unlike the integer country code.
        /// </summary>
        [LDisplay("FirstUniversityStudiedCity")]
        public string FirstUniversityCityCode { get; set; }
        [LDisplay("City")]
        public CityDTO FirstUniversityCity { get; set; }
        [LDisplay("Scholarship")]
        [LStringLength(35)]
        public string FirstUniversityScholarship { get; set; }
        [LDisplay("NoteSystem")]
        public NoteSystemTypeEnum? FirstUniversityNoteSystem { get; set; }
        /// <summary>
        /// The grade is a nullable double read against FirstUniversityNoteSystem. Nothing here
        /// checks it against the range of that system.
        /// </summary>
        [LDisplay("GraduationGrade")]
        public double? FirstUniversityGraduationGrade { get; set; }
        /// <summary>
        /// The begin and end years are independent nullable ints, and nothing here checks that the
        /// end year is not earlier than the begin year.
        /// </summary>
        [LDisplay("BeginYear")]
        public int? FirstUniversityBeginYear { get; set; }
        [LDisplay("EndYear")]
        public int? FirstUniversityEndYear { get; set; }
        [LDisplay("IsGraduated")]
        public GraduationStatuTypeEnum? IsGraduatedFromFirstUniversity { get; set; }
        [LDisplay("Description")]
        [LStringLength(255)]
        public string University1Description { get; set; }
        [LDisplay("UniversityDegreeType")]
        public UniversityTypeDTO University1Type { get; set; }
        /// <summary>
        /// The only code property in this class that has no display attribute.
        /// </summary>
        public int? University1TypeCode { get; set; }
        [LDisplay("PrepEducation")]
        public YesNoEnum? FirstUniversityPrepEducation { get; set; }

        [LStringLength(250)]
        [LDisplay("OtherUniversity")]
        public string FirstUniversityOther { get; set; }

        [LStringLength(250)]
        [LDisplay("OtherCountry")]
        public string FirstUniversityCountryOther { get; set; }

        [LStringLength(250)]
        [LDisplay("OtherCityLabel")]
        public string FirstUniversityCityOther { get; set; }

        [LStringLength(250)]
        [LDisplay("OtherFaculty")]
        public string FirstUniversityFacultyOther { get; set; }

        [LStringLength(250)]
        [LDisplay("OtherSection")]
        public string FirstUniversitySectionOther { get; set; }
    }
}
