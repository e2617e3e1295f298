namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// The numbering starts at 1.
    /// </summary>
    public enum SearchTypeEnum
    {
        Person = 1,

        HRAction = 2,
        // The UI names the person hit Employee.
        Employee = Person
    }
}
