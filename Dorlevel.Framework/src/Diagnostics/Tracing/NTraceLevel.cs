namespace Dorlevel.Framework.Diagnostics.Tracing
{
    /// <summary>
    /// Trace levels, most severe first. The settings dialogs name the two top levels differently
    /// (Critical/Fatal, Information/Info), so those names share a value.
    /// </summary>
    public enum NTraceLevel
    {
        Off = 0,
        Critical = 1,
        Fatal = Critical,
        Error = 2,
        Warning = 3,
        Information = 4,
        Info = Information,
        Verbose = 5
    }
}
