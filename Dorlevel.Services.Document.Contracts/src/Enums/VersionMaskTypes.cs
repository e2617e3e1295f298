/*
 * Holds four version masks, each adding one more component than the one before.
 */
namespace Dorlevel.Services.Document.Contracts.Enums
{
    public enum VersionMaskTypes
    {
        Major,
        MajorMinor,
        MajorMinorBuild,
        MajorMinorBuildRevision
    }
}
