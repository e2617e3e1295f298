/*
 * Holds one job advertisement row for a dashboard: its id, an optional entity link, its code, the
 * position name and the publication window.
 */
using System;
using ObreVio.Objects.Enums;
using ObreVio.Objects.Domain.Base;

namespace ObreVio.Objects.Domain.B2E
{
    public class AdvertisementDashboardDTO : IHRDTO
    {
        public int AdvertisementId { get; set; }

        public int? EntityId { get; set; }

        public string  AdvertisementCode { get; set; }

        public string PositionName { get; set; }

        /// <summary>
        /// Both publication dates are non-nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime publicationBeginDate { get; set; }

        public DateTime publicationEndDate { get; set; }
    }
}
