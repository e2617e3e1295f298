/*
 * Records high school education: type and section as codes beside objects, school name, graduation
 * year and status, grade with note system, country and city, a language id and a preparatory flag.
 * It also has free-text fields for another country and city. A computed GradeNoteSystem joins the
 * grade and the note system into one string.
 */
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain.Geographical;
using ObreVio.Objects.Enums;
using ObreVio.Objects.Enums.Performance;

using YesNoEnum = ObreVio.Objects.Enums.YesNoEnum;

namespace ObreVio.Objects.Domain.B2E
{
    public class B2EStudyHighSchoolDTO : IHRDTO
    {
        [LDisplay("HighSchoolType")]
        public int? HighSchoolTypeCode { get; set; }
        [LDisplay("HighSchoolType")]
        public HighSchoolTypeDTO HighSchoolType { get; set; }
        [LDisplay("HighSchoolSection")]
        public int? HighSchoolSectionCode { get; set; }
        [LDisplay("HighSchoolSection")]
        public HighSchoolSectionDTO HighSchoolSection { get; set; }
        [LDisplay("HighSchool")]
        [LStringLength(255)]
        public string HighSchoolName { get; set; }
        [LDisplay("GraduationYear")]
        public int? HighSchoolGraduationYear { get; set; }
        [LDisplay("IsGraduated")]
        public GraduationStatuTypeEnum? IsGraduatedFromHighSchool { get; set; }

        [LDisplay("NoteSystem")]
        public NoteSystemTypeEnum? HighSchoolNoteSystem { get; set; }
        [LDisplay("GraduationGrade")]
        public double? HighSchoolGraduationGrade { get; set; }

        /// <summary>
        /// Built on every read and has no setter. string.Format renders null as empty text and the
        /// enum by its name, and it formats the grade in the current culture. For example, a grade
        /// of 85 with no system gives "85 / ", and with both values null the result is " / ". It
        /// shares the GraduationGrade display argument with the raw grade.
        /// </summary>
        [LDisplay("GraduationGrade")]
        public string GradeNoteSystem
        {
            get
            {
                return string.Format("{0} / {1}", this.HighSchoolGraduationGrade, this.HighSchoolNoteSystem);
            }
        }

        [LDisplay("Country")]
        public int? HighSchoolCountryCode { get; set; }
        [LDisplay("Country")]
        public CountryDTO HighSchoolCountry { get; set; }
        [LDisplay("City")]
        public string HighSchoolCityCode { get; set; }
        [LDisplay("City")]
        public CityDTO HighSchoolCity { get; set; }
        /// <summary>
        /// A bare nullable id with no lookup object beside it.
        /// </summary>
        [LDisplay("Language")]
        public int? HighSchoolLanguageId { get; set; }
        [LDisplay("PrepEducation")]
        public YesNoEnum? HighSchoolPrepEducation { get; set; }

        [LStringLength(250)]
        [LDisplay("OtherCountry")]
        public string HighSchoolCountryOther { get; set; }

        [LStringLength(250)]
        [LDisplay("OtherCityLabel")]
        public string HighSchoolCityOther { get; set; }
    }
}
