using System;
using ObreVio.Objects.Enums;

namespace ObreVio.Objects.Domain.Recruitment
{
    /// <summary>
    /// Personel Talep Nedeni
    /// </summary>
    [Serializable]
    public class RecruitmentReasonDTO : IHRDTO
    {
        /// <summary>
        /// PersReqPositionReason_ Tablosundaki ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Form Kodu
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// Form Açıklaması
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// GLOBAL_REC_POS_REQ_REASON_TYPE Tablosundaki ID
        /// </summary>
        public int EntityId { get; set; }
        /// <summary>
        /// AS_GENERAL Field Görüntülenmesi gerekli mi
        /// </summary>
        public YesNoEnum? AsGeneral { get; set; }
        /// <summary>
        /// Talep Nedenini Ekranında Görme
        /// </summary>
        public bool NoAutoEntityId { get; set; }
    }
}
