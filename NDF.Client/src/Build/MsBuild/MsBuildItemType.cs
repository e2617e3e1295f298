/*
 * Names of the MSBuild item types the client reads, filters or adds, kept as string constants.
 */
namespace NDF.Client.Build.MsBuild
{
    public sealed class MsBuildItemType
    {
        public const string FOLDER = "Folder";
        public const string EMBEDDED_RESOURCE = "EmbeddedResource";
        public const string COMPILE = "Compile";
        public const string CONTENT = "Content";
        public const string REFERENCE = "Reference";
        public const string PROJECT_REFERENCE = "ProjectReference";
    }
}
