namespace KVKK.Objects.Enums
{
    /// <summary>Indexes of the anonymisation screen's "anonymised" drop-down (none, Hayır, Evet).</summary>
    public enum IsAnonymousComboEnum
    {
        Secilmedi = -1,
        Hayir = 0,
        Evet = 1
    }

    /// <summary>The firm drop-down's index when nothing is chosen.</summary>
    public enum FirmComboEnum
    {
        Secilmedi = -1
    }

    /// <summary>The company drop-down's index when nothing is chosen.</summary>
    public enum CompanyComboEnum
    {
        Secilmedi = -1
    }
}
