using System.ComponentModel;

namespace ReportViewer
{
  /// <summary>
  /// Member names are part of the translation keys built in ReportViewerPrerequisite, so renaming a
  /// member changes those keys.
  /// </summary>
  public enum ReportViwerVersion
  {
    /// <summary>
    /// Report Viewer 9.0
    /// </summary>
    [Description("Microsoft Report Viewer Redistributable 2008")]
    ReportViewer9,
    /// <summary>
    /// Report Viewer 10.0
    /// </summary>
    [Description("Microsoft Report Viewer Redistributable 2010")]
    ReportViewer10,
    /// <summary>
    /// Report Viewer 11.0
    /// </summary>
    [Description("Microsoft Report Viewer Redistributable 2012")]
    ReportViewer11,
  }
}
