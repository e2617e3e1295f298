using System;
using ObreVio.Objects.Domain.Organization;
using ObreVio.Objects.Enums;
using ObreVio.Resources;

namespace ObreVio.Objects.Domain.Recruitment
{
    /// <summary>
    /// Personel Talep Bilgisi
    /// </summary>
    [Serializable]
    public class RecruitmentDTO : IHRDTO
    {
        /// <summary>The grid's display column, filled on the client; filters on it are not sent to the API.</summary>
        public string Display { get; set; }

        /// <summary>
        /// Talep Tarih
        /// </summary>
        public DateTime? InsertDate { get; set; }
        /// <summary>
        /// Meslek
        /// </summary>
        public PositionDTO Position { get; set; }
        /// <summary>
        /// Personel Sayısı
        /// </summary>
        public int PersonnelCount { get; set; }
        /// <summary>
        /// Talep Nedeni
        /// </summary>
        public RecruitmentReasonDTO RequestReason { get; set; }
        /// <summary>
        /// Personel Talep Durumu
        /// </summary>
        public RecruitmentStatusDTO PerReqStatus { get; set; }
        /// <summary>
        /// Göreve Başlama Tarihi
        /// </summary>
        public DateTime? WorkBeginDate { get; set; }
        /// <summary>
        /// Personel Talep Durumu
        /// </summary>
        public ConfirmationEnum Status { get; set; }
        /// <summary>
        /// Personel Talep Durumu Ekranda Görünen
        /// </summary>
        public string StatusDisplay
        {
            // Status is translated each time it is read, so the text follows the current language.
            get
            {
                return LLanguageResource.Translate(Status);
            }
        }

        /// <summary>
        /// Formun Id'si
        /// </summary>
        public int Id { get; set; }
    }
}
