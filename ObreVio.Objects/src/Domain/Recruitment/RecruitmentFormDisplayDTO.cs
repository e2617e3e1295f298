using System;

namespace ObreVio.Objects.Domain.Recruitment
{
    /// <summary>
    /// Personnel Request, Display Settings
    /// </summary>
    [Serializable]
    public class RecruitmentFormDisplayDTO : IHRDTO
    {
        /// <summary>
        /// Flags that decide which personnel request form fields are shown; the Has... properties
        /// group them into rows.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Ana bölgenin Gösterilme A;arı
        /// </summary>
        public bool IsMainRegionExists { get; set; }
        /// <summary>
        /// Alt Bölgenin Gösterilme Alanı
        /// </summary>
        public bool IsSubRegionExists { get; set; }
        /// <summary>
        /// Bölümün Gösterilme Alanı
        /// </summary>
        public bool IsSectionExists { get; set; }
        /// <summary>
        /// Departmanın Gösterilme Alanı
        /// </summary>
        public bool IsDepartmentExists { get; set; }
        /// <summary>
        /// Birimin Gösterilme Alanı
        /// </summary>
        public bool IsUnitExists { get; set; }

        /// <summary>
        /// True when at least one of the five organisation levels is shown, so the whole
        /// organisation block can be hidden when all are off.
        /// </summary>
        public bool HasAnyOrganisation
        {
            get
            {
                return  (IsMainRegionExists ||
                        IsSubRegionExists ||
                        IsSectionExists ||
                        IsDepartmentExists ||
                        IsUnitExists);
            }
        }

        /// <summary>
        /// Covers the first three levels only; department and unit are checked by
        /// HasAnyDepartmentUnit.
        /// </summary>
        public bool HasAnyMainSubSection
        {
            get
            {
                return (IsMainRegionExists ||
                        IsSubRegionExists ||
                        IsSectionExists);
            }
        }

        public bool HasAnyDepartmentUnit
        {
            get
            {
                return (IsDepartmentExists ||
                        IsUnitExists);
            }
        }

        /// <summary>
        /// Yaş gruplarının Gösterilme Alanı
        /// </summary>
        public bool IsAgeIntervalExists { get; set; }
        /// <summary>
        /// Maaş Gruplarının Gösterilme Alanı
        /// </summary>
        public bool IsSalaryIntervalExists { get; set; }

        /// <summary>
        /// True if either interval is shown, so the row is drawn when even one range appears.
        /// </summary>
        public bool HasAnyAgeSalaryInterval
        {
            get
            {
                return IsAgeIntervalExists ||
                       IsSalaryIntervalExists;
            }
        }

        /// <summary>
        /// Cinsiyetin Gösterilme Alanı
        /// </summary>
        public bool IsGenderExists { get; set; }
        /// <summary>
        /// Medeni Hal Alanı
        /// </summary>
        public bool IsCivilStateExists { get; set; }
        /// <summary>
        /// Ehliyet Alanı
        /// </summary>
        public bool IsDriversLicenseExists { get; set; }

        /// <summary>
        /// Gender, civil state and licence share one row; it is hidden only when all three are off.
        /// </summary>
        public bool HasAnyGenderCivilLicense
        {
            get
            {
                return IsGenderExists ||
                       IsCivilStateExists ||
                       IsDriversLicenseExists;
            }
        }

        /// <summary>
        /// Sigara Kullanımı Alanı
        /// </summary>
        public bool IsSmokeInfoExists { get; set; }
        /// <summary>
        /// Askerlik Durumu Alanı
        /// </summary>
        public bool IsMilitaryStateExists { get; set; }

        /// <summary>
        /// Smoking and military status share one row, shown when either is enabled.
        /// </summary>
        public bool HasAnySmokeMilitaryState
        {
            get { return IsSmokeInfoExists ||
                         IsMilitaryStateExists; }
        }

        /// <summary>
        /// Eğitim Seviyesi Alanı
        /// </summary>
        public bool IsEducationalStatusExists { get; set; }
        /// <summary>
        /// Yabancı Dil Alanı
        /// </summary>
        public bool IsLanguageInfoExists { get; set; }
        /// <summary>
        /// İş Deneyimi Alanı
        /// </summary>
        public bool IsWorkExperienceInfoExists { get; set; }
    }
}
