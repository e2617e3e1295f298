namespace Dorlevel.Common.Setup.UI
{
    /// <summary>The wizard window's theme: an accent colour on the light or the dark base.</summary>
    public enum NWizardTheme
    {
        Blue,
        BlueDark,
        Green,
        GreenDark,
        Orange,
        OrangeDark,
        Purple,
        PurpleDark,
        Red,
        RedDark
    }
}
