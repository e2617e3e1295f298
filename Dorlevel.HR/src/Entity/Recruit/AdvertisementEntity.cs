using System;

namespace Dorlevel.HR.Entity.Recruit
{
    /// <summary>A job advertisement and where it is published (PublishedTypeEnum) between two dates.</summary>
    public class AdvertisementEntity
    {
        public int AdvertisementId { get; set; }
        public int? EntityId { get; set; }
        public string AdvertisementCode { get; set; }
        public string PositionCode { get; set; }
        public int PublishedType { get; set; }
        public DateTime PublicationBeginDate { get; set; }
        public DateTime PublicationEndDate { get; set; }
    }
}
