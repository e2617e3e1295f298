namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// Output formats. The values 0 to 7 are fixed.
    /// </summary>
    public enum ReportContentTypeEnum
    {
        PDF = 0,

        XLS = 1,

        XLSX = 2,

        Html40 = 3,

        Doc = 4,

        DocX = 5,

        XPS = 6,

        CSV = 7,
        // The name the web UI uses.
        Pdf = PDF
    }
}
