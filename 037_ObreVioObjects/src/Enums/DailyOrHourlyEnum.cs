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
        // Names the web UI's leave pages use: the matching kinds, then kinds of their own.
        HourlyAndMinutely = HourlyMinute,
        None = 7,
        Weekly = 8,
        Timely = 9,
        Unpaid = 10,
        Multiplehourly = 11,
        Hourly1 = 12,
        MultipleHourly1 = 13
    }
}
