/*
 * Announcements: the full list, one by id, and one document of an announcement addressed by both
 * ids.
 */
namespace Dorlevel.HR.Business.Interfaces.Api.Main
{
    public interface IAnnouncementBusiness
    {
        object GetAnnouncementList();
        object GetAnnouncementById(int id);
        object GetAnnouncementDocumentById(int id, int documentId);
    }
}
