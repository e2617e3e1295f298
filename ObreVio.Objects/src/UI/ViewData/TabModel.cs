/*
 * Describes one tab by index, notification count and visibility; the defaults are index 0 and
 * hidden.
 */
namespace ObreVio.Objects.UI.ViewData
{
    public class TabModel
    {
        public TabModel()
        {
        }

        public TabModel(int index)
        {
            Index = index;
        }

        public int Index { get; set; }
        public int NotificationCount { get; set; }
        public bool Visible { get; set; }
    }
}
