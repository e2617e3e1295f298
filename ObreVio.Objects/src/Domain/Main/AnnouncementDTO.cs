/*
 * Announcement with an id, description, text, optional begin date and attached documents; the list
 * is not created here, so it stays null until set.
 */
using System;
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.Main
{
    [Serializable]

    #region " ANNOUNCEMENT MODEL "
    public class AnnouncementDTO : IHRDTO
    {
        public int AnnouncementId { get; set; }

        public string Description { get; set; }

        public string AnnouncementText { get; set; }

        public List<AnnouncementDocumentDTO> DocumentList { get; set; }

        public Nullable<DateTime> BeginDate { get; set; }

    }
    #endregion
}
