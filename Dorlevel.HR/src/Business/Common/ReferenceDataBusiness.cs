/*
 * Reference-data business classes, almost all of which only tell the shared base which property
 * holds their key; a few add lookups. Competences are checked and listed against their quality.
 * Languages, language levels, qualities and competences are turned into value-and-text choices for
 * conditions: a quality's sub-choices come from CompetenceBusiness.ByQuality and a language's from
 * ForeignLanguageLevelBusiness.All.
 */
using System.Collections.Generic;
using System.Linq;
using Dorlevel.HR.DTO.General;
using NHibernate.Criterion;
using Dorlevel.HR.Business.Interfaces.Common;
using Dorlevel.HR.Business.Interfaces.Employee;
using Dorlevel.HR.Business;
using Dorlevel.HR.DTO.Common;
using Dorlevel.HR.DTO.Employee;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain.Organization;
using ObreVio.Objects.Domain.Recruitment;

namespace Dorlevel.HR.Business.Common
{
    /// <summary>
    /// The key type is BankBranchKey, and the base receives two property names, BankCode and Code,
    /// where the other classes pass one.
    /// </summary>
    public class BankBranchBusiness : BaseBusiness<BankBranchDTO, BankBranchKey>, IBankBranchBusiness
    {
        public BankBranchBusiness() : base("BankCode", "Code") { }
    }

    public class BankBusiness : BaseBusiness<BankDTO, string>, IBankBusiness
    {
        public BankBusiness() : base("Code") { }
    }

    /// <summary>
    /// Keyed by the integer property Code; the quality checks below all go through GetById.
    /// </summary>
    public class CompetenceBusiness : BaseBusiness<CompetenceDTO, int>, ICompetenceBusiness
    {
        public CompetenceBusiness() : base("Code") { }

        /// <summary>A competence only when it belongs to the given quality.</summary>
        public CompetenceDTO GetByQuality(int qualityCode, int code, ExpandableFilterDTO filter)
        {
            // GetById does the lookup with the caller's filter; the quality test is made
            // afterwards on the loaded record.
            var competence = GetById(code, filter);
            // Example: competence 7 of quality 2, asked for with quality 3, gives null, the same
            // answer as a missing competence.
            return competence != null && competence.QualityCode == qualityCode ? competence : null;
        }

        public bool IsExistsByQuality(int qualityCode, int code)
        {
            // Passes no filter, since only presence matters.
            return GetByQuality(qualityCode, code, null) != null;
        }

        internal IList<CompetenceDTO> ByQuality(string qualityCode)
        {
            int code;
            // The code comes in as text; "12" queries quality 12, while null or non-numeric text
            // such as "abc" gives an empty list without a query.
            return int.TryParse(qualityCode, out code) ? Find(Restrictions.Eq("QualityCode", code)) : new List<CompetenceDTO>();
        }
    }

    public class ConvictedCategoryBusiness : BaseBusiness<ConvictedCategoryDTO, int>, IConvictedCategoryBusiness
    {
        public ConvictedCategoryBusiness() : base("Code") { }
    }

    public class DisabilityBusiness : BaseBusiness<DisabilityDTO, int>, IDisabilityBusiness
    {
        public DisabilityBusiness() : base("Code") { }
    }

    public class DriverLicenseTypeBusiness : BaseBusiness<DriverLicenseTypeDTO, int>, IDriverLicenseTypeBusiness
    {
        public DriverLicenseTypeBusiness() : base("Code") { }
    }

    public class EducationLevelBusiness : BaseBusiness<EducationLevelDTO, int>, IEducationLevelBusiness
    {
        public EducationLevelBusiness() : base("Code") { }
    }

    /// <summary>
    /// Like the other numbered code classes, keyed by the string property Code; only the code-2 and
    /// code-3 classes add CreateOrUpdate.
    /// </summary>
    public class EmployeeCode1Business : BaseBusiness<EmployeeCode1DTO, string>, IEmployeeCode1Business
    {
        public EmployeeCode1Business() : base("Code") { }
    }

    public class EmployeeCode2Business : BaseBusiness<EmployeeCode2DTO, string>, IEmployeeCode2Business
    {
        public EmployeeCode2Business() : base("Code") { }

        public void CreateOrUpdate(EmployeeCode2DTO code2)
        {
            // The id returned by the base is dropped, so callers get nothing back.
            CreateOrUpdateAndGetId(code2);
        }
    }

    public class EmployeeCode3Business : BaseBusiness<EmployeeCode3DTO, string>, IEmployeeCode3Business
    {
        public EmployeeCode3Business() : base("Code") { }

        public void CreateOrUpdate(EmployeeCode3DTO code3)
        {
            // Same as the code-2 class: create or update, dropping the returned id.
            CreateOrUpdateAndGetId(code3);
        }
    }

    public class EmployeeCode4Business : BaseBusiness<EmployeeCode4DTO, string>, IEmployeeCode4Business
    {
        public EmployeeCode4Business() : base("Code") { }
    }

    public class EmployeeCode5Business : BaseBusiness<EmployeeCode5DTO, string>, IEmployeeCode5Business
    {
        public EmployeeCode5Business() : base("Code") { }
    }

    public class EmployeeCode6Business : BaseBusiness<EmployeeCode6DTO, string>, IEmployeeCode6Business
    {
        public EmployeeCode6Business() : base("Code") { }
    }

    public class EmployeeCode7Business : BaseBusiness<EmployeeCode7DTO, string>, IEmployeeCode7Business
    {
        public EmployeeCode7Business() : base("Code") { }
    }

    public class EmployeeCode8Business : BaseBusiness<EmployeeCode8DTO, string>, IEmployeeCode8Business
    {
        public EmployeeCode8Business() : base("Code") { }
    }

    public class EmployeeCodeGroupBusiness : BaseBusiness<EmployeeCodeGroupDTO, string>, IEmployeeCodeGroupBusiness
    {
        public EmployeeCodeGroupBusiness() : base("Code") { }
    }

    public class ForeignLanguageLevelBusiness : BaseBusiness<ForeignLanguageLevelDTO, int>, IForeignLanguageLevelBusiness
    {
        public ForeignLanguageLevelBusiness() : base("Code") { }

        /// <summary>
        /// Find with no restriction; it is exposed internally so LanguageBusiness can build its
        /// sub-choices.
        /// </summary>
        internal IList<ForeignLanguageLevelDTO> All()
        {
            return Find(null);
        }
    }

    public class LanguageBusiness : BaseBusiness<LanguageDTO, int>, ILanguageBusiness
    {
        public LanguageBusiness() : base("Code") { }

        /// <summary>The languages, as choices of a condition.</summary>
        public List<SelectListItemDto> GetLanguageConditionList()
        {
            // The numeric code is turned into text as the choice value, and the name is the shown
            // text.
            return Find(null).Select(l => new SelectListItemDto(l.Code.ToString(), l.Name)).ToList();
        }

        /// <summary>The foreign language levels, as choices under a language condition.</summary>
        public List<SelectListItemDto> GetLanguageSubconditionList()
        {
            // The same levels serve every language, so no language is passed; a new business
            // object is made for each call.
            return new ForeignLanguageLevelBusiness().All().Select(l => new SelectListItemDto(l.Code.ToString(), l.Name)).ToList();
        }
    }

    public class PrizePunishmentReasonBusiness : BaseBusiness<PrizePunishmentReasonDTO, int>, IPrizePunishmentReasonBusiness
    {
        /// <summary>
        /// This class and the recruitment-reason and visa-type classes pass "Id" to the base, while
        /// the others pass "Code".
        /// </summary>
        public PrizePunishmentReasonBusiness() : base("Id") { }
    }

    public class PrizePunishmentTypeBusiness : BaseBusiness<PrizePunishmentTypeDTO, string>, IPrizePunishmentTypeBusiness
    {
        public PrizePunishmentTypeBusiness() : base("Code") { }
    }

    public class PromotionReasonBusiness : BaseBusiness<PromotionReasonDTO, string>, IPromotionReasonBusiness
    {
        public PromotionReasonBusiness() : base("Code") { }
    }

    public class QualityBusiness : BaseBusiness<QualityDTO, int>, IQualityBusiness
    {
        public QualityBusiness() : base("Code") { }

        /// <summary>The qualities, as choices of a condition.</summary>
        public List<SelectListItemDto> GetQualityConditionList()
        {
            // Same shape as the language choices: the code as text for the value and the name as
            // the text.
            return Find(null).Select(q => new SelectListItemDto(q.Code.ToString(), q.Name)).ToList();
        }

        /// <summary>The competences of a quality, as choices under its condition.</summary>
        public List<SelectListItemDto> GetQualitySubconditionList(string qualityCode)
        {
            // The quality code stays text here and is parsed in ByQuality, so an unparsable code
            // yields no choices.
            return new CompetenceBusiness().ByQuality(qualityCode).Select(c => new SelectListItemDto(c.Code.ToString(), c.Name)).ToList();
        }
    }

    public class QualityGroupBusiness : BaseBusiness<QualityGroupDTO, string>, IQualityGroupBusiness
    {
        public QualityGroupBusiness() : base("Code") { }
    }

    public class RecruitmentReasonBusiness : BaseBusiness<RecruitmentReasonDTO, int>, IRecruitmentReasonBusiness
    {
        public RecruitmentReasonBusiness() : base("Id") { }
    }

    public class ServiceRoutingBusiness : BaseBusiness<ServiceRoutingDTO, string>, IServiceRoutingBusiness
    {
        public ServiceRoutingBusiness() : base("Code") { }
    }

    public class ShiftBusiness : BaseBusiness<ShiftDTO, int>, IShiftBusiness
    {
        public ShiftBusiness() : base("Code") { }
    }

    public class VisaTypeBusiness : BaseBusiness<VisaTypeDTO, int>, IVisaTypeBusiness
    {
        public VisaTypeBusiness() : base("Id") { }
    }
}
