namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// The numbering starts at 1.
    /// </summary>
    public enum SearchTypeEnum
    {
        Person = 1,

        HRAction = 2
    }
}
