namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// Character codes.
    /// </summary>
    public enum EducationPlanParticipantStatusEnum
    {
        /// <summary>
        /// P
        /// </summary>
        Planned = 'P',

        /// <summary>
        /// I
        /// </summary>
        Cancelled = 'I'
    }
}
