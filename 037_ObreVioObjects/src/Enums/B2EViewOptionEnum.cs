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
        // The names the web UI uses.
        Show = True,
        DoNotShow = False
    }
}
