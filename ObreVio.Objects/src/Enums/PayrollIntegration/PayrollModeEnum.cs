namespace ObreVio.Objects.Enums.PayrollIntegration
{
    /// <summary>
    /// Values run from 0 with no gaps; 0 is Dorlevel, which is also the default value of a field of
    /// this type.
    /// </summary>
    public enum PayrollModeEnum
    {
        Dorlevel = 0,
        Logo = 1,
        DorlevelWithoutPayroll = 2,
        LogoWithoutPayroll = 3
    }
}
