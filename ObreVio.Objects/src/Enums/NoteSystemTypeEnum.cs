namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// The values 0 to 3 select the grading scale. LDisplay supplies the keys.
    /// </summary>
    public enum NoteSystemTypeEnum
    {
        /// <summary>
        /// Notlar 0,4 üzeründen verilir
        /// </summary>
        [LDisplay("NoteSystemFour")]
        NoteSystemFour = 0,

        /// <summary>
        /// Notlar 0,5 üzeründen verilir
        /// </summary>
        [LDisplay("NoteSystemFive")]
        NoteSystemFive = 1,

        /// <summary>
        /// Notlar 0,10 üzeründen verilir
        /// </summary>
        [LDisplay("NoteSystemTen")]
        NoteSystemTen = 2,

        /// <summary>
        /// Notlar 0,100 üzeründen verilir
        /// </summary>
        [LDisplay("NoteSystemHundered")]
        NoteSystemHundered = 3

    }
}
