/*
 * Turns each VersionMaskTypes value into a display label with its underscore pattern and into the
 * first version for that pattern: "1", then one zero for each extra level, so MajorMinorBuild
 * gives "1.0.0".
 */
namespace Dorlevel.Services.Document.Contracts.Enums
{
    public static class VersionMaskTypeExtension
    {
        public static string GetVersionMaskRepresentation(this VersionMaskTypes maskType)
        {
            switch (maskType)
            {
                case VersionMaskTypes.Major:
                    return "Major (__)";

                case VersionMaskTypes.MajorMinor:
                    return "Major.Minor (__.__)";

                case VersionMaskTypes.MajorMinorBuild:
                    return "Major.Minor.Build (__.__.__)";

                case VersionMaskTypes.MajorMinorBuildRevision:
                    return "Major.Minor.Build.Revision (__.__.__.__)";

                // An enum variable can hold a value with no named member; such values fall back to
                // the single-level Major label.
                default:
                    return "Major (__)";
            }
        }

        public static string GetInitialVersion(this VersionMaskTypes maskType)
        {
            switch (maskType)
            {
                case VersionMaskTypes.Major:
                    return "1";

                case VersionMaskTypes.MajorMinor:
                    return "1.0";

                case VersionMaskTypes.MajorMinorBuild:
                    return "1.0.0";

                case VersionMaskTypes.MajorMinorBuildRevision:
                    return "1.0.0.0";

                // Same fallback as the label, so an unknown mask starts at "1".
                default:
                    return "1";
            }
        }
    }
}
