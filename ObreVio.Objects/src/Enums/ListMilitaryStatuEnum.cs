namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// Character codes.
    /// </summary>
    public enum ListMilitaryStatuEnum
    {
        /// <summary>
        /// Terhis Edilmis
        /// </summary>
        DoneExemption = 'M',

        /// <summary>
        /// Muaf
        /// </summary>
        Exempt = 'E',

        /// <summary>
        /// Tecil
        /// </summary>
        PostPoned = 'T',

        /// <summary>
        /// Yapmadi
        /// </summary>
        NotDone = 'Y',

        /// <summary>
        /// Yapiyor
        /// </summary>
        Doing = 'D',
        // The names the HR validators use for the same values.
        M = DoneExemption,
        E = Exempt,
        T = PostPoned,
        Done = DoneExemption,
        Postponed = PostPoned
    }
}
