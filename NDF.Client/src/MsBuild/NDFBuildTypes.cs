namespace NDF.Client.MsBuild
{
    public enum NDFBuildMessageType
    {
        Message,
        Warning,
        Error
    }

    /// <summary>Values of the Configuration build property.</summary>
    public enum MsBuildConfigurationType
    {
        Debug,
        Release
    }

    /// <summary>Values of the Platform build property.</summary>
    public enum MsBuildPlatformType
    {
        AnyCPU,
        x86,
        x64
    }

    public delegate void BuildMessageReceivedHandler(object sender, NDFBuildEventArgs e);
}
