/*
 * Education levels stored as the char codes of single letters, each with an LDisplay key equal to
 * its member name. The declared order is not the order of the letters, so sorting by value does
 * not follow the list.
 */
namespace ObreVio.Objects.Enums
{
    public enum EducationLevelEnum
    {
        /// <summary>
        /// Okur Yazar
        /// </summary>
        [LDisplay("Literate")]
        Literate = 'K',

        [LDisplay("PrimarySchool")]
        PrimarySchool = 'I',

        /// <summary>
        /// İlköğretim
        /// </summary>
        [LDisplay("MiddleSchool")]
        MiddleSchool = 'O',

        [LDisplay("HighSchool")]
        HighSchool = 'L',

        [LDisplay("University")]
        University = 'S',

        [LDisplay("Master")]
        Master = 'U',

        [LDisplay("Doctorate")]
        Doctorate = 'D',

        [LDisplay("VocationalSchool")]
        VocationalSchool = 'Y'
    }
}
