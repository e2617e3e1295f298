namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// Where the document bytes are stored.
    /// </summary>
    public enum DocStorageTypeEnum
    {
        Windows = 0,

        Network = 1,

        GoogleDocs = 2,

        Database = 3
    }
}
