namespace Dorlevel.HR.Lib.Importing
{
    /// <summary>Holds the Dorlevel.HR.Lib.Importing namespace that 010's _MenuHR imports; nothing in it is called.</summary>
    public static class ImportingNamespace
    {
    }
}
