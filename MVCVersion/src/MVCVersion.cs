/*
 * Checks whether the ASP.NET MVC version chosen in VersionRequired is present on the machine by
 * reading the "ASP.NET MVC" subkeys under HKLM\Software\Microsoft. Status scans those subkeys,
 * turns each one that has a non-empty Runtime InstallPath into a version number, and compares them
 * with the required version to build the result. Name and Status format their text through
 * translation keys that TranslatableStrings supplies, including the per-version names filled in by
 * the constructor. Prepare writes the configuration and this assembly into the archive directory,
 * while Download and Install do nothing.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Win32;
using SharpSetup.Prerequisites.Base;

namespace MVCVersion
{
  public enum MvcVersion
  {
    [Description("ASP.NET MVC 3")]
    AspNetMvc3,
    [Description("ASP.NET MVC 4")]
    AspNetMvc4
  }

  [XmlRoot("prerequisiteObject", Namespace = "http://sharpsetup.eu/schemas/prerequisite/2011")]
  [PrerequisiteId("aspnetmvc", "ASP.net MVC")]
  public class MvcPrerequisite : PrerequisiteBase
  {
    /// <summary>
    /// The TypeConverter attribute on VersionRequired must name a concrete type, so this nested
    /// subclass closes the generic converter over MvcVersion and lets the property grid show each
    /// value's Description text.
    /// </summary>
    private class DescriptionAttributeEnumTypeConverter_MvcVersion : DescriptionAttributeEnumTypeConverter<MvcVersion> { }

    MvcVersion _versionRequired;

    /// <summary>
    /// As dropdown...
    /// </summary>
    [TypeConverter(typeof(DescriptionAttributeEnumTypeConverter_MvcVersion))]
    [Category("Check")]
    [Description("Version of ASP.net MVC to check for.")]
    public MvcVersion VersionRequired
    {
      get { return _versionRequired; }
      set { _versionRequired = value; }
    }

    /// <summary>
    /// The constructor fills both maps with one entry per MvcVersion value. _versionNames supplies
    /// the default "aspnetmvc_" translations, and _downloadUrls supplies the link appended to a
    /// missing-version message.
    /// </summary>
    Dictionary<MvcVersion, string> _versionNames = new Dictionary<MvcVersion,string>();
    Dictionary<MvcVersion, string> _downloadUrls = new Dictionary<MvcVersion,string>();

    public MvcPrerequisite()
      : base()
    {
      _versionNames.Add(MvcVersion.AspNetMvc3, "ASP.NET MVC 3");
      _versionNames.Add(MvcVersion.AspNetMvc4, "ASP.NET MVC 4");
    
      _downloadUrls.Add(MvcVersion.AspNetMvc3, @"http://download.microsoft.com/download/F/3/1/F31EF055-3C46-4E35-AB7B-3261A303A3B6/AspNetMVC3ToolsUpdateSetup.exe");
      _downloadUrls.Add(MvcVersion.AspNetMvc4, @"http://download.microsoft.com/download/2/F/6/2F63CCD8-9288-4CC8-B58C-81D109F8F5A3/AspNetMVC4Setup.exe");
      
    }

    /// <summary>
    /// Not much to do here...
    /// </summary>
    public override void Prepare()
    {
      // Saves this prerequisite's configuration as Name plus ".sspf" and copies the running
      // assembly beside it. File.Copy without overwrite throws if that file already exists.
      Configuration.Xml.Save(System.IO.Path.Combine(Configuration.Context.ArchiveDirectory, Configuration.Name + ".sspf"));
      System.IO.File.Copy(System.Reflection.Assembly.GetExecutingAssembly().Location, System.IO.Path.Combine(Configuration.Context.ArchiveDirectory, System.IO.Path.GetFileName(System.Reflection.Assembly.GetExecutingAssembly().Location)));
    }

    /// <summary>
    /// Who needs downloads?
    /// </summary>
    public override void Download()
    {
    }

    /// <summary>
    /// No installing magic here...
    /// </summary>
    public override void Install()
    {
    }

    [Browsable(false)]
    public override string Name
    {
      // Looks up the key "aspnetmvc_" plus the enum name, e.g. "aspnetmvc_AspNetMvc4", and inserts
      // its text into the Min_ASPNETMVC_Version template.
      get { return string.Format(Configuration.GetTranslationOrDefault("Min_ASPNETMVC_Version"), Configuration.GetTranslationOrDefault("aspnetmvc_" + VersionRequired)); }
    }

    [Browsable(false)]
    public override PrerequisiteStatus Status
    {
      get
      {
        //-------------------------------------------------------------------
        // Under which Version Key?

        var software_Microsoft_Key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft");


        // Only subkeys whose names begin with "ASP.NET MVC" are kept, sorted so that array slots
        // line up with names in a fixed order.
        string[] mvcSubKeys = software_Microsoft_Key.GetSubKeyNames().Where(t => t.StartsWith("ASP.NET MVC")).OrderBy(t => t).ToArray();

        // When no subkey matches, the array still holds a single zero, so the checks below find no
        // version and report RequiredMissing.
        int[] dotNetVersions = new int[mvcSubKeys.Length == 0 ? 1 : mvcSubKeys.Length];

        if (mvcSubKeys.Length > 0)
        {
          for (int i = 0; i < dotNetVersions.Length; i++)
          {
            var runtimeKey = software_Microsoft_Key.OpenSubKey(string.Format(@"{0}\Runtime", mvcSubKeys[i]));
            // A subkey with no Runtime child, or with an empty InstallPath, keeps its slot at 0
            // and counts as not installed.
            if (runtimeKey == null) continue;


            string installpath = runtimeKey.GetValue("InstallPath", string.Empty).ToString();

            if (!string.IsNullOrEmpty(installpath))
            {
              int ver = 0;

              // "ASP.NET MVC 4" becomes "4", giving 4. A remainder that doesn't parse leaves ver
              // at 0.
              int.TryParse(mvcSubKeys[i].Replace("ASP.NET MVC", "").Trim(), out ver);

              dotNetVersions[i] = ver;
            }
          }
        }

        var result = new PrerequisiteStatus();

        switch (VersionRequired)
        {
          case MvcVersion.AspNetMvc3:
            // Any detected version of 3 or higher passes, so a machine with only MVC 4 also
            // satisfies this.
            if (dotNetVersions.Where(t => t >= 3).Count() == 0)
            {
              result.Type = PrerequisiteStatusType.RequiredMissing;
              // The message is the translated requirement text, followed on a new line by this
              // version's download link.
              result.Description = string.Format(Configuration.GetTranslationOrDefault("Min_Required_Version"), Configuration.GetTranslationOrDefault("aspnetmvc_" + VersionRequired)) + Environment.NewLine + _downloadUrls[MvcVersion.AspNetMvc3];
            }
            else
            {
              result.Type = PrerequisiteStatusType.AlreadyInstalled;
              result.Description = string.Format(Configuration.GetTranslationOrDefault("ASPNETMVC_AlreadyInstalled"), "ASP.NET MVC 3");
            }
            break;
          case MvcVersion.AspNetMvc4:
            if (dotNetVersions.Where(t => t >= 4).Count() == 0)
            {
              result.Type = PrerequisiteStatusType.RequiredMissing;
              result.Description = string.Format(Configuration.GetTranslationOrDefault("Min_Required_Version"), Configuration.GetTranslationOrDefault("aspnetmvc_" + VersionRequired)) + Environment.NewLine + _downloadUrls[MvcVersion.AspNetMvc4];
            }
            else
            {
              result.Type = PrerequisiteStatusType.AlreadyInstalled;
              result.Description = string.Format(Configuration.GetTranslationOrDefault("ASPNETMVC_AlreadyInstalled"), "ASP.NET MVC 4");
            }
            break;
        }



        return result;
      }
    }

    [Browsable(false)]
    public override IDictionary<string, string> TranslatableStrings
    {
      get
      {
        // The keys added here must match the ones Name and Status look up, or those fall back to
        // defaults.
        var result = base.TranslatableStrings;

        result.Add("ASPNETMVC_AlreadyInstalled", "{0} is already installed on this computer.");
        result.Add("Min_ASPNETMVC_Version", "Minumun required ASP.NET MVC Version ({0})");
        result.Add("Min_Required_Version", "This program requires at least {0}.");

        foreach (KeyValuePair<MvcVersion, string> kvp in _versionNames)
        {
          result.Add("aspnetmvc_" + kvp.Key, kvp.Value);
        }

        return result;
      }
    }
  }
}
