/*
 * Data for a popup: its title, its message text and a target URL.
 */
using System;

namespace ObreVio.B2E.UI.Models
{
    [Serializable]
    public class BasePopUpModel
    {
        public string Title { get; set; }
        public string Message { get; set; }

        public string Url { get; set; }
    }
}
