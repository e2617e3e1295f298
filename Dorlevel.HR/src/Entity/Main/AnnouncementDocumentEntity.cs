namespace Dorlevel.HR.Entity.Main
{
    /// <summary>A document attached to an announcement, with its content.</summary>
    public class AnnouncementDocumentEntity
    {
        public int Id { get; set; }
        public int AnnouncementId { get; set; }
        public int DocumentId { get; set; }
        public string FileName { get; set; }
        public string FileType { get; set; }
        public byte[] Content { get; set; }
    }
}
