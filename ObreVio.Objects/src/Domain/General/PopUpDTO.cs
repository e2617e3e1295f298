/*
 * Describes a popup: its URL, its title, and its width and height as strings.
 */
namespace ObreVio.Objects.Domain.General
{
    public class PopUpDTO : IHRDTO
    {
        #region " PROPERTIES "

        public string Url { get; set; }

        public string Title { get; set; }

        public string Width { get; set; }

        public string Height { get; set; }

        #endregion
    }
}
