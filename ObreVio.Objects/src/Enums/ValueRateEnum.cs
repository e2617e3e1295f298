using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Enums
{
    /// <summary>
    /// Value is 0, so a default-initialised field of this type reads as Value.
    /// </summary>
    public enum ValueRateEnum
    {
        Value = 0,
        Rate = 1,
        // The name the web UI uses.
        Percentage = Rate
    }
}
