namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// These values name the units that are allowed. The mixed combinations are separate members,
    /// not flags.
    /// </summary>
    public enum DailyOrHourlyEnum
    {
        DailyHourly = 0,

        Daily = 1,

        Hourly = 2,

        Minute = 3,

        DailyHourlyMinute = 4,

        DailyMinute = 5,

        HourlyMinute = 6,
        // A kind that the HR rules count in whole days, as Daily.
        Weekly = 8
    }
}
