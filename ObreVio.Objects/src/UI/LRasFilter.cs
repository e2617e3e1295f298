namespace ObreVio.Objects.UI
{
    /// <summary>
    /// A grid's filter expression as posted ("Field~operator~'value'"); it stands wherever the
    /// filter text is taken.
    /// </summary>
    public class LRasFilter
    {
        public string Filter { get; set; }

        public static implicit operator string(LRasFilter filter) => filter?.Filter;
    }
}
