namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// The numbering starts at 1. Yes means graduated and No means still studying.
    /// </summary>
    public enum GraduationStatuTypeEnum
    {
        /// <summary>
        /// Mezun
        /// </summary>
        [LDisplay("Yes")]
        Yes = 1,

        /// <summary>
        /// Devam Ediyor
        /// </summary>
        [LDisplay("No")]
        No = 2,
        // Names the web UI uses.
        Graduated = Yes,
        NotGraduated = No
    }
}
