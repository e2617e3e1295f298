/*
 * Wraps the visibility flags of the absence information tab, and GetKey ties that tab to a fixed
 * settings key.
 */
using ObreVio.Objects.Domain.Base;

namespace ObreVio.Objects.Domain.B2E
{
    public class B2EAbsenceSettingsDTO: IHRDTO
    {
        public AbsenceInfoTab AbsenceInfoTab { get; set; }
    }

    public class AbsenceInfoTab
    {
        /// <summary>
        /// Returns the same constant for every instance, whatever the flags hold.
        /// </summary>
        public string GetKey()
        {
            return "Absence.AbsenceInfoTab";
        }
        /// <summary>
        /// Each flag is false until a caller sets it.
        /// </summary>
        public bool DateToEarnAbsenceVisible { get; set; }
        public bool DaysThatWillBeEarnedVisible { get; set; }
        public bool AbsenceFromPreviousYearsVisible { get; set; }
        public bool AskedButNotUsedDaysVisible { get; set; }

    }

}
