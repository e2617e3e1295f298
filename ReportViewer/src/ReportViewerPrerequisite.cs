/*
 * Decides whether a required Report Viewer version is present on the machine by reading registry
 * keys, and reports the result as a prerequisite status with translated text. The constructor
 * fills two lookup tables keyed by version, and the translatable strings, Name and Status all
 * format their messages from those tables and from configuration translations. Prepare writes the
 * configuration and this assembly into the archive directory, while Download and Install do
 * nothing. Status is the only member that reads the registry, and it rebuilds its list of
 * installed versions on every read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Microsoft.Win32;
using SharpSetup.Prerequisites.Base;

namespace ReportViewer
{
  /// <summary>
  /// Prerequisite for checking if the required Microsoft Report Viewer version is installed.
  /// </summary>
  [PrerequisiteId("reportviewer", "ReportViewer")]
  [XmlRoot("prerequisiteObject", Namespace="http://sharpsetup.eu/schemas/prerequisite/2011")]
  public class ReportViewerPrerequisite : PrerequisiteBase
  {
    /// <summary>
    /// Display names per version, used both as default translations and for the "already installed"
    /// message.
    /// </summary>
    private readonly Dictionary<ReportViwerVersion, string> _versionNames = new Dictionary<ReportViwerVersion, string>();
    /// <summary>
    /// Link shown after the failure message for the required version; the Status switch indexes it
    /// directly, so each checked version needs an entry.
    /// </summary>
    private readonly Dictionary<ReportViwerVersion, string> _downloadUrls = new Dictionary<ReportViwerVersion, string>();

    public ReportViewerPrerequisite()
    {
      _versionNames.Add(ReportViwerVersion.ReportViewer9, "Microsoft Report Viewer Redistributable 2008");
      _versionNames.Add(ReportViwerVersion.ReportViewer10, "Microsoft Report Viewer Redistributable 2010");
      _versionNames.Add(ReportViwerVersion.ReportViewer11, "Microsoft Report Viewer Redistributable 2012");

      _downloadUrls.Add(ReportViwerVersion.ReportViewer9, "http://download.microsoft.com/download/2/d/8/2d889b35-c4db-49c6-ae19-e5a0c7c2b24d/ReportViewer.exe");
      _downloadUrls.Add(ReportViwerVersion.ReportViewer10, "http://download.microsoft.com/download/E/A/1/EA1BF9E8-D164-4354-8959-F96843DD8F46/ReportViewer.exe");
      _downloadUrls.Add(ReportViwerVersion.ReportViewer11, "http://www.microsoft.com/en-us/download/details.aspx?id=35747");
    }

    [Browsable(false)]
    public override IDictionary<string, string> TranslatableStrings
    {
      get
      {
        // Indexer assignment replaces any value already in the base dictionary for these three
        // keys.
        var result = base.TranslatableStrings;
        result["ReportViewer_AlreadyInstalled"] = "{0} is already installed on this computer.";
        result["Min_ReportViewer_Version"] = "Minumun required Microsoft Report Viewer Redistributable Version ({0})";
        result["Min_Required_Version"] = "This program requires at least {0}.";

        // Keys are built from the enum name, for example ReportViewer10 gives
        // "reportviwer_ReportViewer10", which matches the lookups in Name and Status. Add requires
        // that none of these keys already exist in the result.
        foreach (var version in _versionNames)
        {
          result.Add("reportviwer_" + version.Key, version.Value);
        }

        return result;
      }
    }

    /// <summary>
    /// Version of Microsoft Report Viewer to check.
    /// </summary>
    /// <value>The version required.</value>
    [Category("Check")]
    [Description("Version of Microsoft Report Viewer to check for.")]
    [TypeConverter(typeof(DescriptionAttributeEnumTypeConverter_MvcVersion))]
    public ReportViwerVersion VersionRequired { get; set; }

    /// <summary>
    /// Binds the generic description-based enum converter to ReportViwerVersion, so the
    /// TypeConverter attribute on VersionRequired can name one concrete type.
    /// </summary>
    private class DescriptionAttributeEnumTypeConverter_MvcVersion :
      DescriptionAttributeEnumTypeConverter<ReportViwerVersion>
    {
      public DescriptionAttributeEnumTypeConverter_MvcVersion()
      {
        // nop
      }
    }

    #region Downloadable members

    /// <summary>
    /// Packs files to be downloaded.
    /// </summary>
    public override void Prepare()
    {
      // Stores the prerequisite's configuration XML next to the packed files, named after the
      // configuration with an .sspf extension.
      Configuration.Xml.Save(Path.Combine(Configuration.Context.ArchiveDirectory, Configuration.Name + ".sspf"));
      // File.Copy without overwrite throws if the archive directory already holds a file with this
      // assembly's name.
      File.Copy(Assembly.GetExecutingAssembly().Location,
                Path.Combine(Configuration.Context.ArchiveDirectory,
                Path.GetFileName(Assembly.GetExecutingAssembly().Location)));
    }

    /// <summary>
    /// Downloads this instance.
    /// </summary>
    public override void Download()
    {
      // nop
    }

    #endregion

    #region Installable members

    /// <summary>
    /// Gets the prerequisite name.
    /// </summary>
    /// <returns>
    /// Name of the prerequisite.
    /// </returns>
    [Browsable(false)]
    public override string Name
    {
      get
      {
        // Looks up the display name for the selected version, falling back to the default
        // registered in TranslatableStrings.
        var version = Configuration.GetTranslationOrDefault("reportviwer_" + VersionRequired);
        return String.Format(Configuration.GetTranslationOrDefault("Min_ReportViewer_Version"), version);
      }
    }

    /// <summary>
    /// Installs this instance.
    /// </summary>
    public override void Install()
    {
      // nop
    }

    /// <summary>
    /// Gets the prerequisite status.
    /// </summary>
    /// <value>The status.</value>
    [Browsable(false)]
    public override PrerequisiteStatus Status
    {
      get
      {
        // Each subkey under this key is expected to be named after a version, such as "v9.0".
        RegistryKey keyList = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\ReportViewer");

        // With no key, a single empty name stands in, so the later loops still get a non-empty
        // array.
        var versions = keyList == null ? new[] { String.Empty} : keyList.GetSubKeyNames();
        // Slots stay null for subkeys that cannot be opened or lack an Install value, and null
        // never matches a version string below.
        var installed = versions.Length == 0 ? new[] { String.Empty } : new string[versions.Length];
        
        if (keyList != null)
        {
          for (int j = 0; j < versions.Length; j++)
          {
            RegistryKey version = keyList.OpenSubKey(versions[j]);

            if (version == null) continue;

            // Any value of Install other than an empty string counts as installed.
            string r = version.GetValue("Install", String.Empty).ToString();

            if (!String.IsNullOrEmpty(r))
            {
              // Removes every "v", so "v10.0" becomes "10.0" for comparison with the switch cases.
              installed[j] = versions[j].Replace("v", String.Empty);
            }
          }
        }

        // Version 11 is also detected through this separate key, and its mere presence counts as
        // installed.
        keyList = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Microsoft SQL Server 2012 Redist\Microsoft Report Viewer 2012 Runtime");
        
        if (keyList != null)
        {
          // Grows the array by one so "11.0" can be appended without losing entries from the first
          // scan.
          Array.Resize<string>(ref installed, installed.Length + 1);
          installed[installed.Length - 1] = "11.0";
        }

        var status = new PrerequisiteStatus();
        
        // Each case compares exact strings. For example, installed = { "9.0", null, "11.0" } with
        // ReportViewer10 required gives CheckFailed, with the minimum-version message followed by
        // the version's link on a new line.
        switch (VersionRequired)
        {
          case ReportViwerVersion.ReportViewer9:
            if (!Array.Exists(installed, x => x == "9.0"))
            {
              status.Type = PrerequisiteStatusType.CheckFailed;
              status.Description = String.Format(
                Configuration.GetTranslationOrDefault("Min_Required_Version"),
                Configuration.GetTranslationOrDefault("reportviwer_" + VersionRequired)) + Environment.NewLine + _downloadUrls[ReportViwerVersion.ReportViewer9];
            }
            else
            {
              status.Type = PrerequisiteStatusType.CheckSuccess;
              status.Description = String.Format(
                Configuration.GetTranslationOrDefault("ReportViewer_AlreadyInstalled"),
                _versionNames[ReportViwerVersion.ReportViewer9]);
            }
            break;
          case ReportViwerVersion.ReportViewer10:
            if (!Array.Exists(installed, x => x == "10.0"))
            {
              status.Type = PrerequisiteStatusType.CheckFailed;
              status.Description = String.Format(
                Configuration.GetTranslationOrDefault("Min_Required_Version"),
                Configuration.GetTranslationOrDefault("reportviwer_" + VersionRequired)) + Environment.NewLine + _downloadUrls[ReportViwerVersion.ReportViewer10];
            }
            else
            {
              status.Type = PrerequisiteStatusType.CheckSuccess;
              status.Description = String.Format(
                Configuration.GetTranslationOrDefault("ReportViewer_AlreadyInstalled"),
                _versionNames[ReportViwerVersion.ReportViewer10]);
            }
            break;
          case ReportViwerVersion.ReportViewer11:
            if (!Array.Exists(installed, x => x == "11.0"))
            {
              status.Type = PrerequisiteStatusType.CheckFailed;
              status.Description = String.Format(
                Configuration.GetTranslationOrDefault("Min_Required_Version"),
                Configuration.GetTranslationOrDefault("reportviwer_" + VersionRequired)) + Environment.NewLine + _downloadUrls[ReportViwerVersion.ReportViewer11];
            }
            else
            {
              status.Type = PrerequisiteStatusType.CheckSuccess;
              status.Description = String.Format(
                Configuration.GetTranslationOrDefault("ReportViewer_AlreadyInstalled"),
                _versionNames[ReportViwerVersion.ReportViewer11]);
            }
            break;
        }

        // Any enum value without a case returns a freshly constructed status with no type or
        // description set.
        return status;
      }
    }

    #endregion
  }
}
