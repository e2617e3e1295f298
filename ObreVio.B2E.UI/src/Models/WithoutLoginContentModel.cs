/*
 * Content for a page shown without login: an image and a list of messages.
 */
using System.Collections.Generic;

namespace ObreVio.B2E.UI.Models
{
    public class WithoutLoginContentModel
    {
        public string ImagePath { get; set; }
        public IList<string> MessageList { get; set; }
    }
}
