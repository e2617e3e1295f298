/*
 * String constants for MSBuild property names passed as global build parameters.
 */
namespace NDF.Client.Build.MsBuild
{
    public sealed class MsBuildParameterNames
    {
        public const string OUTPUT_PATH = "OutputPath";
        public const string ASSEMBLY_NAME = "AssemblyName";
        public const string Configuration = "Configuration";
        public const string Platform = "Platform";
    }
}
