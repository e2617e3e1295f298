namespace Dorlevel.HR.Lib.Search.UI
{
    /// <summary>Holds the Dorlevel.HR.Lib.Search.UI namespace that 010's _MenuHR imports; nothing in it is called.</summary>
    public static class SearchUINamespace
    {
    }
}
