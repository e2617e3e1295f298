using System;
using System.Collections.Generic;
using ObreVio.Objects.Domain.Approval;
using ObreVio.Objects.Domain.Common;
using ObreVio.Resources;

namespace ObreVio.Objects.Domain.Recruitment
{
    /// <summary>
    /// PersonelTalep Form DTO'su
    /// </summary>
    [Serializable]
    public class PerRequestFormSummaryDTO : IApprovalProcessObject
    {
        /// <summary>
        /// Approval object for a personnel request; most fields are display text, not codes.
        /// </summary>
        public PerRequestFormDynFields Dynamic { get; set; }

        /// <summary>
        /// Formun Id'si
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Meslek ile ilgili bilgilerin aktarıldığı alan
        /// </summary>
        public string PositionDetail { get; set; }
        /// <summary>
        /// İstenen personel sayısının aktarıldığı alan
        /// </summary>
        public string PersonnelCount { get; set; }
        /// <summary>
        /// Talep Nedeninin aktarıldığı alan
        /// </summary>
        public string RequestReason { get; set; }
        /// <summary>
        /// Açıklamanın aktarıldığı alan
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Organizasyon hierarşisinin aktarıldığı alan
        /// </summary>
        public string OrgHierarchy { get; set; }
        /// <summary>
        /// Meslek adının aktarıldığı alan
        /// </summary>
        public string Position { get; set; }
        /// <summary>
        /// İşin başlayacağı tarihin aktarıldığı alan
        /// </summary>
        public DateTime? WorkBeginDate { get; set; }
        /// <summary>
        /// Maaş Aralığı Alanının aktarıldığı alan
        /// </summary>
        public string SalaryInterval { get; set; }
        /// <summary>
        /// Yaş Aralığı Alanının aktarıldığı alan
        /// </summary>
        public string AgeInterval { get; set; }
        /// <summary>
        /// Cinsiyetin aktarıldığı alan
        /// </summary>
        public string Gender { get; set; }
        /// <summary>
        /// Yabancı Dil Bilgisinin aktarıldığı alan
        /// </summary>
        public string LanguageInfo { get; set; }
        /// <summary>
        /// İş tecrübesi bilgisinin aktarıldığı alan
        /// </summary>
        public string WorkExperienceInfo { get; set; }
        /// <summary>
        /// Diğer özellikler alanının aktarıldığı alan
        /// </summary>
        public string OtherProperties { get; set; }
        /// <summary>
        /// Talep Eden bilgisinin aktarıldığı alan
        /// </summary>
        public string DemandantName { get; set; }
        /// <summary>
        /// Talep eden id si
        /// </summary>
        public int EmployeeId { get; set; }
        /// <summary>
        /// Statü açıklaması
        /// </summary>
        public string StatusDesc { get; set; }
        /// <summary>
        /// Talep durumu
        /// </summary>
        public int? StatusId { set; get; }
        /// <summary>
        /// Talep Durumu
        /// </summary>
        public PerReqStatusDTO PerReqStatus { set; get; }

        /// <summary>
        /// Builds the approval text from the translated "PersonelRequestDesc" pattern, filling
        /// slots 0, 1 and 2 with reason, count and position.
        /// </summary>
        public string ProcessDescription
        {
            get
            {
                // Null values become empty strings so the text still forms; a missing field leaves
                // a blank gap in the sentence.
                string requestReason = RequestReason ?? string.Empty;
                string personnelCount = PersonnelCount ?? string.Empty;
                string position = Position ?? string.Empty;

                // The translated pattern must hold no slot above {2}, or string.Format throws
                // FormatException.
                return string.Format(LLanguageResource.Translate("PersonelRequestDesc"),
                                     requestReason,
                                     personnelCount,
                                     position);
            }
        }


        /// <summary>
        /// Talep eden personel resmi
        /// </summary>
        public virtual string DemandantImage { get; set; }
        /// <summary>
        /// Ana Bölge Kodu
        /// </summary>
        public virtual string MainRegion { get; set; }
        /// <summary>
        /// Alt Bölge Kodu
        /// </summary>
        public virtual string SubRegion { get; set; }
        /// <summary>
        /// Bölüm Kodu
        /// </summary>
        public virtual string Section { get; set; }
        /// <summary>
        /// Departman Kodu
        /// </summary>
        public virtual string Department { get; set; }
        /// <summary>
        /// Birim Kodu
        /// </summary>
        public virtual string Unit { get; set; }
        /// <summary>
        /// Sigara içme durumu Bilgisi
        /// </summary>
        public virtual string SmokeInfo { get; set; }
        /// <summary>
        /// Askerlik Durumu Kodu
        /// </summary>
        public virtual string MilitaryState { get; set; }
        /// <summary>
        /// Medeni Hal Kodu
        /// </summary>
        public virtual string CivilState { get; set; }
        /// <summary>
        /// Ehliyet Kodu
        /// </summary>
        public virtual string DriverLicence { get; set; }
        /// <summary>
        /// Öğrenim Durumu Kodu
        /// </summary>
        public virtual string EducationLevel { get; set; }
        /// <summary>
        /// Üniversite Bölümü Kodu
        /// </summary>
        public virtual string UniversitySection { get; set; }
        /// <summary>
        /// Yabancı Dil Bilgisi Listesi
        /// </summary>
        public virtual List<PerRequestLanguageInfoDTO> LanguageList { get; set; }
        /// <summary>
        /// İş Deneyimi Listesi
        /// </summary>
        public virtual List<WorkExperienceDTO> WorkExperienceList { get; set; }
    }
}
