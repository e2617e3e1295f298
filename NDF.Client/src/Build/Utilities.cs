// NDFMsBuildProject imports this namespace but takes nothing from it; a namespace exists for the
// compiler only when it holds a type.
namespace NDF.Client.Build.Utilities { internal static class NamespaceMarker { } }
