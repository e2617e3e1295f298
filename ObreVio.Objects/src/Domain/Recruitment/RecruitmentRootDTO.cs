using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain.General;
using ObreVio.Objects.Domain.Organization;
using ObreVio.Resources;
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Domain.Recruitment
{
    /// <summary>
    /// Personnel Request, Form Root
    /// </summary>
    [Serializable]
    public class RecruitmentRootDTO : IHRDTO
    {
        /// <summary>
        /// Model for the personnel request form; Display decides which of these fields the page
        /// shows.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Form Alan Yönetim Bilgileri
        /// </summary>
        public RecruitmentFormDisplayDTO Display { get; set; }

        /// <summary>
        /// Talep Numarası
        /// </summary>
        public int? TemplateId { get; set; }

        /// <summary>
        /// Requesting employee data used for the header card.
        /// </summary>
        public int EmployeeId { get; set; }
        public string Photo { get; set; }
        public string NameSurname { get; set; }

        /// <summary>
        /// Talep Nedeni
        /// </summary>
        [LDisplay("RecruitmentReason")]
        public RecruitmentReasonDTO RecruitmentReason { get; set; }

        /// <summary>
        /// Date the new staff should start; it may be left empty.
        /// </summary>
        [LDisplay("RequestedDateOfWork")]
        public DateTime? RequestedDateOfWork { get; set; }

        /// <summary>
        /// Meslek
        /// </summary>
        public OrgPositionDTO Position { get; set; }

        /// <summary>
        /// Eşleşen Meslekler Listesi
        /// </summary>
        public string MatchedPositionList { get; set; }

        /// <summary>
        /// Talep Edilen Personel Sayısı
        /// </summary>
        [Required(ErrorMessage = "PersonalCountIsRequired")]
        public string PersonalCount { get; set; }

        /// <summary>
        /// Ana Bölge
        /// </summary>
        [LDisplay("MainRegion")]
        public OrgMainRegionDTO MainRegion { get; set; }

        /// <summary>
        /// Alt Bölge
        /// </summary>
        [LDisplay("SubRegion")]
        public OrgSubRegionDTO SubRegion { get; set; }

        /// <summary>
        /// Bölüm
        /// </summary>
        [LDisplay("Section")]
        public OrgSectionDTO Section { get; set; }

        /// <summary>
        /// Departman
        /// </summary>
        [LDisplay("Department")]
        public OrgDepartmentDTO Department { get; set; }

        /// <summary>
        /// Birim
        /// </summary>
        [LDisplay("Unit")]
        public OrgUnitDTO Unit { get; set; }

        /// <summary>
        /// Maaş Aralığı Min
        /// </summary>
        [LDisplay("Min")]
        public string SalaryRangeMin { get; set; }

        /// <summary>
        /// Maaş Aralığı Max
        /// </summary>
        [LDisplay("Max")]
        public string SalaryRangeMax { get; set; }

        /// <summary>
        /// Yaş Aralığı Min
        /// </summary>
        [LDisplay("Min")]
        public string AgeRangeMin { get; set; }

        /// <summary>
        /// Yaş Aralığı Max
        /// </summary>
        [LDisplay("Max")]
        public string AgeRangeMax { get; set; }

        /// <summary>
        /// Cinsiyet
        /// </summary>
        [LDisplay("Gender")]
        public SelectListItemDTO Gender { get; set; }

        /// <summary>
        /// Medeni Hal
        /// </summary>
        [LDisplay("CivilStatus")]
        public SelectListItemDTO CivilStatus { get; set; }

        /// <summary>
        /// Ehliyet
        /// </summary>
        [LDisplay("DrivingLicense")]
        public SelectListItemDTO DrivingLicense { get; set; }

        /// <summary>
        /// Sigara
        /// </summary>
        [LDisplay("Smoking")]
        public SelectListItemDTO Smoking { get; set; }

        /// <summary>
        /// Askerlik Durumu
        /// </summary>
        [LDisplay("MilitaryService")]
        public SelectListItemDTO MilitaryService { get; set; }

        /// <summary>
        /// Açıklama
        /// </summary>
        [LDisplay("Description")]
        [LStringLength(800)]
        public string Description { get; set; }

        /// <summary>
        /// Öğrenim Durumu
        /// </summary>
        [LDisplay("EducationLevel")]
        public EducationLevelDTO EducationLevel { get; set; }

        /// <summary>
        /// Üniversite Bölümü
        /// </summary>
        [LDisplay("UniversitySection")]
        public UniversitySectionDTO UniversitySection { get; set; }

        /// <summary>
        /// Yabancı Dil
        /// </summary>
        [LDisplay("ForeignLanguageName")]
        public LanguageDTO Language { get; set; }

        /// <summary>
        /// Yabancı Dil Okuma Derecesi
        /// </summary>
        [LDisplay("Reading")]
        public ForeignLanguageLevelDTO ReadingLevel { get; set; }

        /// <summary>
        /// Yabancı Dil Yazma Derecesi
        /// </summary>
        [LDisplay("Writing")]
        public ForeignLanguageLevelDTO WritingLevel { get; set; }

        /// <summary>
        /// Yabancı Dil Konuşma Derecesi
        /// </summary>
        [LDisplay("Speaking")]
        public ForeignLanguageLevelDTO SpeakingLevel { get; set; }

        /// <summary>
        /// The three lists are not created here and stay null until they are assigned.
        /// </summary>
        public List<PerRequestLanguageInfoDTO> LanguageList { get; set; }
        public List<WorkExperienceDTO> WorkExperienceList { get; set; }
        public List<WorkExperienceTypeDTO> WorkExperienceType { get; set; }
    }
}
