/*
 * Enumerates seven document fields, Name through Version, valued 0 to 6.
 */
namespace Dorlevel.Services.Document.Contracts.Enums
{
    public enum CriteriaFields
    {
        Name,
        FileName,
        DisplayName,
        Descrition,
        Tag,
        Content,
        Version
    }
}
