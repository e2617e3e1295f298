/*
 * Defines NHibernate by-code mappings for lookup records: banks and branches, places and regions,
 * education and university levels, languages, licences and visas, organisation units and
 * positions, employee classification codes, qualities, reasons and shifts. Each class is an
 * HRClassMapping subclass whose only setup is the name string it gives the base constructor, or
 * two names for bank branches. Most maps pass Code and a few pass Id. A second block in the same
 * namespace names its types fully instead of relying on using directives.
 */
using Dorlevel.HR.DTO.Common;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.DTO.Organization;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain.Education;
using ObreVio.Objects.Domain.Geographical;
using ObreVio.Objects.Domain.Organization;
using ObreVio.Objects.Domain.Recruitment;

namespace Dorlevel.HR.DataAccess.Mappings
{
    // The reference-data records, each in its own table (see HRClassMapping).
    public class BankBranchMap : HRClassMapping<BankBranchDTO> { public BankBranchMap() : base("BankCode", "Code") { } }
    /// <summary>
    /// The bank map passes only Code. The branch map above passes BankCode before Code and is the
    /// one map in this file with two names.
    /// </summary>
    public class BankMap : HRClassMapping<BankDTO> { public BankMap() : base("Code") { } }
    public class CertificateMap : HRClassMapping<CertificateDTO> { public CertificateMap() : base("Code") { } }
    /// <summary>
    /// City, country, locality, town, main region and sub region are separate types, each with its
    /// own map passing Code.
    /// </summary>
    public class CityMap : HRClassMapping<CityDTO> { public CityMap() : base("Code") { } }
    public class CompetenceMap : HRClassMapping<CompetenceDTO> { public CompetenceMap() : base("Code") { } }
    public class ConvictedCategoryMap : HRClassMapping<ConvictedCategoryDTO> { public ConvictedCategoryMap() : base("Code") { } }
    public class CountryMap : HRClassMapping<CountryDTO> { public CountryMap() : base("Code") { } }
    public class DisabilityMap : HRClassMapping<DisabilityDTO> { public DisabilityMap() : base("Code") { } }
    public class DriverLicenseTypeMap : HRClassMapping<DriverLicenseTypeDTO> { public DriverLicenseTypeMap() : base("Code") { } }
    public class EducationLevelMap : HRClassMapping<EducationLevelDTO> { public EducationLevelMap() : base("Code") { } }
    /// <summary>
    /// EmployeeCode1 to EmployeeCode8 are eight separate types whose maps differ only in the type
    /// mapped; EmployeeCodeGroupMap follows them.
    /// </summary>
    public class EmployeeCode1Map : HRClassMapping<EmployeeCode1DTO> { public EmployeeCode1Map() : base("Code") { } }
    public class EmployeeCode2Map : HRClassMapping<EmployeeCode2DTO> { public EmployeeCode2Map() : base("Code") { } }
    public class EmployeeCode3Map : HRClassMapping<EmployeeCode3DTO> { public EmployeeCode3Map() : base("Code") { } }
    public class EmployeeCode4Map : HRClassMapping<EmployeeCode4DTO> { public EmployeeCode4Map() : base("Code") { } }
    public class EmployeeCode5Map : HRClassMapping<EmployeeCode5DTO> { public EmployeeCode5Map() : base("Code") { } }
    public class EmployeeCode6Map : HRClassMapping<EmployeeCode6DTO> { public EmployeeCode6Map() : base("Code") { } }
    public class EmployeeCode7Map : HRClassMapping<EmployeeCode7DTO> { public EmployeeCode7Map() : base("Code") { } }
    public class EmployeeCode8Map : HRClassMapping<EmployeeCode8DTO> { public EmployeeCode8Map() : base("Code") { } }
    public class EmployeeCodeGroupMap : HRClassMapping<EmployeeCodeGroupDTO> { public EmployeeCodeGroupMap() : base("Code") { } }
    /// <summary>
    /// The foreign language level and the language have separate maps, and both pass Code.
    /// </summary>
    public class ForeignLanguageLevelMap : HRClassMapping<ForeignLanguageLevelDTO> { public ForeignLanguageLevelMap() : base("Code") { } }
    public class GradeMap : HRClassMapping<GradeDTO> { public GradeMap() : base("Code") { } }
    public class HighSchoolSectionMap : HRClassMapping<HighSchoolSectionDTO> { public HighSchoolSectionMap() : base("Code") { } }
    public class HighSchoolTypeMap : HRClassMapping<HighSchoolTypeDTO> { public HighSchoolTypeMap() : base("Code") { } }
    public class LanguageMap : HRClassMapping<LanguageDTO> { public LanguageMap() : base("Code") { } }
    public class LocalityMap : HRClassMapping<LocalityDTO> { public LocalityMap() : base("Code") { } }
    public class MainRegionMap : HRClassMapping<MainRegionDTO> { public MainRegionMap() : base("Code") { } }
    public class OperationalAreaMap : HRClassMapping<OperationalAreaDTO> { public OperationalAreaMap() : base("Code") { } }
    /// <summary>
    /// Department, section and unit are three separate organisation maps, each passing Code.
    /// </summary>
    public class OrgDepartmentMap : HRClassMapping<OrgDepartmentDTO> { public OrgDepartmentMap() : base("Code") { } }
    public class OrgSectionMap : HRClassMapping<OrgSectionDTO> { public OrgSectionMap() : base("Code") { } }
    public class OrgUnitMap : HRClassMapping<OrgUnitDTO> { public OrgUnitMap() : base("Code") { } }
    public class PositionMap : HRClassMapping<PositionDTO> { public PositionMap() : base("Code") { } }
    /// <summary>
    /// The prize and punishment reason map passes Id, while the type map below passes Code.
    /// </summary>
    public class PrizePunishmentReasonMap : HRClassMapping<PrizePunishmentReasonDTO> { public PrizePunishmentReasonMap() : base("Id") { } }
    public class PrizePunishmentTypeMap : HRClassMapping<PrizePunishmentTypeDTO> { public PrizePunishmentTypeMap() : base("Code") { } }
    public class ProfessionMap : HRClassMapping<ProfessionDTO> { public ProfessionMap() : base("Code") { } }
    public class PromotionReasonMap : HRClassMapping<PromotionReasonDTO> { public PromotionReasonMap() : base("Code") { } }
    /// <summary>
    /// Quality and its group have separate maps, and both pass Code.
    /// </summary>
    public class QualityMap : HRClassMapping<QualityDTO> { public QualityMap() : base("Code") { } }
    public class QualityGroupMap : HRClassMapping<QualityGroupDTO> { public QualityGroupMap() : base("Code") { } }
    /// <summary>
    /// Like the prize and punishment reason, the recruitment reason map passes Id rather than Code.
    /// </summary>
    public class RecruitmentReasonMap : HRClassMapping<RecruitmentReasonDTO> { public RecruitmentReasonMap() : base("Id") { } }
    public class SectorMap : HRClassMapping<SectorDTO> { public SectorMap() : base("Code") { } }
    public class ServiceRoutingMap : HRClassMapping<ServiceRoutingDTO> { public ServiceRoutingMap() : base("Code") { } }
    public class ShiftMap : HRClassMapping<ShiftDTO> { public ShiftMap() : base("Code") { } }
    public class SubRegionMap : HRClassMapping<SubRegionDTO> { public SubRegionMap() : base("Code") { } }
    public class TownMap : HRClassMapping<TownDTO> { public TownMap() : base("Code") { } }
    /// <summary>
    /// The six university maps, from the university down to its types, each pass Code.
    /// </summary>
    public class UniversityMap : HRClassMapping<UniversityDTO> { public UniversityMap() : base("Code") { } }
    public class UniversityEducationTypeMap : HRClassMapping<UniversityEducationTypeDTO> { public UniversityEducationTypeMap() : base("Code") { } }
    public class UniversityFacultyMap : HRClassMapping<UniversityFacultyDTO> { public UniversityFacultyMap() : base("Code") { } }
    public class UniversityInstituteMap : HRClassMapping<UniversityInstituteDTO> { public UniversityInstituteMap() : base("Code") { } }
    public class UniversitySectionMap : HRClassMapping<UniversitySectionDTO> { public UniversitySectionMap() : base("Code") { } }
    public class UniversityTypeMap : HRClassMapping<UniversityTypeDTO> { public UniversityTypeMap() : base("Code") { } }
    /// <summary>
    /// The visa type map is the third in this file to pass Id.
    /// </summary>
    public class VisaTypeMap : HRClassMapping<VisaTypeDTO> { public VisaTypeMap() : base("Id") { } }
}

namespace Dorlevel.HR.DataAccess.Mappings
{
    /// <summary>
    /// Types here are fully qualified, so the file needs no using directive for the General DTO and
    /// Base domain namespaces; the request template map passes Id.
    /// </summary>
    public class PerRequestTemplateMap : HRClassMapping<Dorlevel.HR.DTO.General.PerRequestTemplateDTO> { public PerRequestTemplateMap() : base("Id") { } }
    public class DocumentGroupMap : HRClassMapping<ObreVio.Objects.Domain.Base.DocumentGroupDTO> { public DocumentGroupMap() : base("Id") { } }
    /// <summary>
    /// Integration settings pass Code, unlike SettingsMap, which passes Name.
    /// </summary>
    public class IntegrationSettingsMap : HRClassMapping<Dorlevel.HR.DTO.General.IntegrationSettingsDTO> { public IntegrationSettingsMap() : base("Code") { } }
}
