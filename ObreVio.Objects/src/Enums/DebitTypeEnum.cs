namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// Debt is 0 and Advance is 1.
    /// </summary>
    public enum DebitTypeEnum
    {
        /// <summary>
        /// Borç
        /// </summary>
        Debt = 0,

        /// <summary>
        /// Avans
        /// </summary>
        Advance = 1

    }
}
