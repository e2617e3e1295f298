/*
 * Serializable value, text and selected flag for one select-list entry.
 */
using System;

namespace ObreVio.Objects.Domain.General
{
    [Serializable]
    public class SelectListItemDTO : IHRDTO
    {
        #region " PROPERTIES "
        public string Value { get; set; }

        public string Text { get; set; }

        public bool Selected { get; set; }

        #endregion

        #region " CTR "

        /// <summary>
        /// Declaring the two-argument constructor removes the implicit default one, so this keeps
        /// parameterless construction available.
        /// </summary>
        public SelectListItemDTO()
        {

        }

        public SelectListItemDTO(string value, string text)
        {
            this.Value = value;
            this.Text = text;
        }

       #endregion
    }
}
