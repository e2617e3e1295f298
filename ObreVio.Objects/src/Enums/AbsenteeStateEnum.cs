namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// The values are character codes. 'K' is stored as 75, so the letters must stay unchanged.
    /// </summary>
    public enum AbsenteeStateEnum
    {

        /// <summary>
        /// K
        /// </summary>
        Used = 'K',

        /// <summary>
        /// I
        /// </summary>
        Canceled = 'I',

        /// <summary>
        /// B
        /// </summary>
        Waiting = 'B',

        // The name the web UI uses.

        Approved = Used

    }
}
