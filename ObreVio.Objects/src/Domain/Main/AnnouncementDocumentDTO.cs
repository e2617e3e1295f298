/*
 * Links an announcement attachment row to a stored document, by id and by object.
 */
using ObreVio.Objects.Domain.Base;
using System;

namespace ObreVio.Objects.Domain.Main
{
    [Serializable]

    #region " ANNOUNCEMENT MODEL "
    public class AnnouncementDocumentDTO : IHRDTO
    {
        public int Id { get; set; }

        public int DocumentId { get; set; }

        public DocumentDTO Document { get; set; }

    }
    #endregion
}
