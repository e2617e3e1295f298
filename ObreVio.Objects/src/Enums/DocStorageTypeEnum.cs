namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// Where the document bytes are stored.
    /// </summary>
    public enum DocStorageTypeEnum
    {
        // No storage chosen.
        None = -1,
        Windows = 0,

        Network = 1,

        GoogleDocs = 2,

        Database = 3,
        // Names the web UI uses.
        DataBase = Database,
        File = Windows
    }
}
