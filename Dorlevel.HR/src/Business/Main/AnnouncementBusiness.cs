/*
 * Serves announcements and their attached documents, with every query running in the session that
 * HRSession.Run passes to its body. The list and single lookups attach each announcement's
 * document list through WithDocuments, which leaves out file content. Only
 * GetAnnouncementDocumentById loads a document's bytes.
 */
using System;
using System.Linq;
using Dorlevel.HR.Business.Interfaces.Api.Main;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.Entity.Main;
using NHibernate;
using ObreVio.Objects.Domain.Base;
using ObreVio.Objects.Domain.Main;

namespace Dorlevel.HR.Business.Main
{
    /// <summary>The announcements that have begun (newest first), each with its attached documents.</summary>
    public class AnnouncementBusiness : IAnnouncementBusiness
    {
        public object GetAnnouncementList()
        {
            // Read once so every announcement is compared with the same instant. One with no begin
            // date counts as begun, and in the descending sort those come last.
            var now = DateTime.Now;
            return HRSession.Run(s => s.QueryOver<AnnouncementDTO>().List()
                .Where(a => !a.BeginDate.HasValue || a.BeginDate.Value <= now)
                .OrderByDescending(a => a.BeginDate).ThenByDescending(a => a.AnnouncementId)
                .Select(a => WithDocuments(s, a)).ToList());
        }

        public object GetAnnouncementById(int id)
        {
            return HRSession.Run(s =>
            {
                var a = s.Get<AnnouncementDTO>(id);
                // A missing id gives null rather than an announcement with an empty document list.
                return a == null ? null : WithDocuments(s, a);
            });
        }

        /// <summary>One document of the announcement with its content.</summary>
        public object GetAnnouncementDocumentById(int id, int documentId)
        {
            return HRSession.Run(s =>
            {
                // Both ids must match, so a document id that belongs to another announcement gives
                // null.
                var d = s.QueryOver<AnnouncementDocumentEntity>().Where(x => x.AnnouncementId == id && x.DocumentId == documentId).List().FirstOrDefault();
                return d == null ? null : new AnnouncementDocumentDTO
                {
                    Id = d.Id,
                    DocumentId = d.DocumentId,
                    Document = new DocumentDTO { Id = d.DocumentId, FileName = d.FileName, FileType = d.FileType, Content = d.Content, ContentLength = d.Content == null ? 0 : d.Content.Length }
                };
            });
        }

        private static AnnouncementDTO WithDocuments(ISession s, AnnouncementDTO a)
        {
            // Sets DocumentList on the passed announcement itself and returns it. Each DocumentDTO
            // here carries only its id, file name and type.
            a.DocumentList = s.QueryOver<AnnouncementDocumentEntity>().Where(x => x.AnnouncementId == a.AnnouncementId).List()
                .Select(d => new AnnouncementDocumentDTO { Id = d.Id, DocumentId = d.DocumentId, Document = new DocumentDTO { Id = d.DocumentId, FileName = d.FileName, FileType = d.FileType } })
                .ToList();
            return a;
        }
    }
}
