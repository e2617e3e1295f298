namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// True is 0 and False is 1, which is the opposite of the usual mapping.
    /// </summary>
    public enum B2EViewOptionEnum
    {
        True = 0,

        False = 1,

        AfterLogin = 2,
        // The names the web UI uses and the settings hold (SettingsHelper compares a setting with the member's
        // name): members of their own, as an alias of True/False would give that name instead.
        Show = 3,
        DoNotShow = 4
    }
}
