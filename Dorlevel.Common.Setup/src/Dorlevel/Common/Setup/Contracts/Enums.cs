namespace Dorlevel.Common.Setup.Contracts
{
    /// <summary>
    /// The state of a package or feature: what detection found (Installed / NotInstalled), what a bundle
    /// asks by default (Present / Absent) and what the feature tree chooses (Local / Absent) are one
    /// thing under several names, so planning reads them alike.
    /// </summary>
    public enum InstallState
    {
        NotInstalled = 0,
        Absent = NotInstalled,
        Installed = 1,
        Present = Installed,
        Local = Installed,
        /// <summary>Not offered: the item gets no node in the feature tree.</summary>
        NotAvailable = 2
    }

    /// <summary>What the run does: None until detection, Installed when a package of the bundle is present.</summary>
    public enum InstallMode
    {
        None,
        Install,
        Installed,
        Modify,
        Repair,
        Uninstall
    }

    public enum FeatureMode
    {
        Typical,
        Custom,
        Complete
    }

    /// <summary>How the bundle relates to one already installed; None when there is no related bundle.</summary>
    public enum VersionMode
    {
        None,
        Upgrade,
        Downgrade
    }

    public enum PrerequisiteState
    {
        Unknown,
        Installed,
        NotInstalled
    }
}
