namespace ObreVio.Objects.Domain
{
    /// <summary>
    /// Marker contract of a payroll period item.
    /// </summary>
    public interface IPeriodInfo
    {
    }
}
