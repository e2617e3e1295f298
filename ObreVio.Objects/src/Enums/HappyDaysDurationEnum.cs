using System.Resources;

namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// The unit of the period.
    /// </summary>
    public enum HappyDaysDurationEnum
    {
        Day = 0,

        Week = 1,

        Month = 2,
        // The name the web UI uses.
        CurrentMonth = Month
    }
}
