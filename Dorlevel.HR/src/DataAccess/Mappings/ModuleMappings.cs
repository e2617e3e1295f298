/*
 * Defines NHibernate by-code mappings for the HR modules: debit materials, templates and forms,
 * suggestions, survey tests, performance periods, targets and evaluations, education,
 * organisation, recruitment, documents, payroll, settings and advance requests. Almost every class
 * is an HRClassMapping subclass configured only by the name string it gives its base constructor.
 * The performance evaluator map also maps one property itself. Two classes map directly through
 * ClassMapping: one is a narrow view of the advance request table that the schema tools skip, and
 * one maps debit features column by column.
 */
using Dorlevel.HR.DTO.Debit;
using Dorlevel.HR.DTO.EmpDebit;
using Dorlevel.HR.Entity.EmpDebit;
using Dorlevel.HR.Entity.Education;
using Dorlevel.HR.Entity.Organisation;
using Dorlevel.HR.Entity.Payroll;
using Dorlevel.HR.Entity.SuggestionComplaint;
using Dorlevel.HR.Entity.SurveyTest;
using NHibernate.Mapping.ByCode;
using NHibernate.Mapping.ByCode.Conformist;
using ObreVio.Objects.Domain.Debit;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Domain.Base;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain.Education;
using ObreVio.Objects.Domain.Finance;
using ObreVio.Objects.Domain.Performance;
using ObreVio.Objects.Domain.SuggestionComplaint;
using ObreVio.Objects.Domain.SurveyTest;

namespace Dorlevel.HR.DataAccess.Mappings
{
    // The HR modules' records (see HRClassMapping): debit, advance requests, suggestions, surveys, performance, education, organisation and documents, payroll, settings.
    public class DebitFeatureValueMap : HRClassMapping<DebitFeatureValueDTO> { public DebitFeatureValueMap() : base("Code") { } }
    /// <summary>
    /// All nine debit maps, from the feature values above to the form items below, pass the same
    /// name, Code.
    /// </summary>
    public class DebitMaterialMap : HRClassMapping<DebitMaterialDTO> { public DebitMaterialMap() : base("Code") { } }
    public class DebitMaterialValueMap : HRClassMapping<DebitMaterialValueDTO> { public DebitMaterialValueMap() : base("Code") { } }
    public class DebitMaterialInstanceMap : HRClassMapping<DebitMaterialInstanceDTO> { public DebitMaterialInstanceMap() : base("Code") { } }
    public class DebitMaterialInstanceValueMap : HRClassMapping<DebitMaterialInstanceValueDTO> { public DebitMaterialInstanceValueMap() : base("Code") { } }
    public class DebitTemplateMap : HRClassMapping<DebitTemplateDTO> { public DebitTemplateMap() : base("Code") { } }
    public class DebitTemplateItemMap : HRClassMapping<DebitTemplateItemDTO> { public DebitTemplateItemMap() : base("Code") { } }
    public class DebitFormMap : HRClassMapping<DebitFormDTO> { public DebitFormMap() : base("Code") { } }
    public class DebitFormItemMap : HRClassMapping<DebitFormItemDTO> { public DebitFormItemMap() : base("Code") { } }
    /// <summary>
    /// The suggestion, category and situation maps pass Code, while the assignment and committee
    /// member maps that follow switch to Id.
    /// </summary>
    public class SuggestionMap : HRClassMapping<SuggestionDTO> { public SuggestionMap() : base("Code") { } }
    public class SuggestionCategoryMap : HRClassMapping<SuggestionCategoryDTO> { public SuggestionCategoryMap() : base("Code") { } }
    public class SuggestionSituationMap : HRClassMapping<SuggestionSituationDTO> { public SuggestionSituationMap() : base("Code") { } }
    public class SuggestionAssignmentMap : HRClassMapping<SuggestionAssignmentDTO> { public SuggestionAssignmentMap() : base("Id") { } }
    public class SuggestionCommitteeMemberEntityMap : HRClassMapping<SuggestionCommitteeMemberEntity> { public SuggestionCommitteeMemberEntityMap() : base("Id") { } }
    /// <summary>
    /// Each survey test map passes a name specific to its record: SurveyTestId, AssignmentId,
    /// QuestionId, ChoiceId and AnswerId.
    /// </summary>
    public class SurveyTestEntityMap : HRClassMapping<SurveyTestEntity> { public SurveyTestEntityMap() : base("SurveyTestId") { } }
    public class SurveyTestAssignmentEntityMap : HRClassMapping<SurveyTestAssignmentEntity> { public SurveyTestAssignmentEntityMap() : base("AssignmentId") { } }
    public class SurveyTestQuestionMap : HRClassMapping<SurveyTestQuestionDTO> { public SurveyTestQuestionMap() : base("QuestionId") { } }
    public class SurveyTestChoiceMap : HRClassMapping<SurveyTestChoiceDTO> { public SurveyTestChoiceMap() : base("ChoiceId") { } }
    public class SurveyTestAnswerMap : HRClassMapping<SurveyTestAnswerDTO> { public SurveyTestAnswerMap() : base("AnswerId") { } }
    /// <summary>
    /// Maps PerformanceMainPeriodAllDTO, a type whose name differs from the map's; the main period
    /// scale map below passes plain Id.
    /// </summary>
    public class PerformanceMainPeriodMap : HRClassMapping<PerformanceMainPeriodAllDTO> { public PerformanceMainPeriodMap() : base("MainPeriodId") { } }
    public class PerformanceMainPeriodScaleMap : HRClassMapping<PerformanceMainPeriodScaleDTO> { public PerformanceMainPeriodScaleMap() : base("Id") { } }
    public class PerformanceInterimPeriodMap : HRClassMapping<PerformanceInterimPeriodDTO> { public PerformanceInterimPeriodMap() : base("InterimPeriodId") { } }
    public class PerformanceEmployeeMap : HRClassMapping<PerformanceEmployeeDTO> { public PerformanceEmployeeMap() : base("InterimPeriodEmployeeId") { } }
    /// <summary>
    /// The target group map passes Code, the employee target group and detail maps pass their own
    /// long names, and the scale and condition maps pass Id.
    /// </summary>
    public class PerformanceTargetGroupMap : HRClassMapping<PerformanceTargetGroupDTO> { public PerformanceTargetGroupMap() : base("Code") { } }
    public class PerformanceEmployeeTargetGroupMap : HRClassMapping<PerformanceEmployeeTargetGroupDTO> { public PerformanceEmployeeTargetGroupMap() : base("EmployeeTargetGroupId") { } }
    public class PerformanceEmployeeTargetGroupDetailMap : HRClassMapping<PerformanceEmployeeTargetGroupDetailDTO> { public PerformanceEmployeeTargetGroupDetailMap() : base("EmployeeTargetGroupDetId") { } }
    public class PerformanceEmployeeTargetScaleMap : HRClassMapping<PerformanceEmployeeTargetScaleDTO> { public PerformanceEmployeeTargetScaleMap() : base("Id") { } }
    public class PerformanceEmployeeTargetGroupDetailConditionMap : HRClassMapping<PerformanceEmployeeTargetGroupDetailConditionDTO> { public PerformanceEmployeeTargetGroupDetailConditionMap() : base("Id") { } }
    // Order is a reserved word of SQL, so its column is quoted.
    public class PerformanceEmployeeEvaluatorMap : HRClassMapping<PerformanceEmployeeEvaluatorDTO> { public PerformanceEmployeeEvaluatorMap() : base("EvaluatorId") { Property(x => x.Order, m => m.Column("`Order`")); } }
    /// <summary>
    /// The three evaluation maps pass names that end in EvaNo rather than Id.
    /// </summary>
    public class PerformanceEmpTargetGroupEvaluationMap : HRClassMapping<PerformanceEmpTargetGroupEvaluationDTO> { public PerformanceEmpTargetGroupEvaluationMap() : base("PerfEmpTargetGroupEvaNo") { } }
    public class PerformanceEmpTargetDetailsEvaluationMap : HRClassMapping<PerformanceEmpTargetDetailsEvaluationDTO> { public PerformanceEmpTargetDetailsEvaluationMap() : base("PerfEmpTargetDetailEvaNo") { } }
    public class PerformanceEmployeeEvaluationMap : HRClassMapping<PerformanceEmployeeEvaluationDTO> { public PerformanceEmployeeEvaluationMap() : base("PerfEmployeeEvaNo") { } }
    /// <summary>
    /// Maps B2EEducationRequestDTO under a shorter map name. The education maps pass Code up to the
    /// plan employee and plan request maps, which pass Id, and EmployeeEducationMap passes
    /// EducationTraId.
    /// </summary>
    public class EducationRequestMap : HRClassMapping<B2EEducationRequestDTO> { public EducationRequestMap() : base("Code") { } }
    public class EducationDefinitionMap : HRClassMapping<EducationDefinitionDTO> { public EducationDefinitionMap() : base("Code") { } }
    public class ExamDefinitionMap : HRClassMapping<ExamDefinitionDTO> { public ExamDefinitionMap() : base("Code") { } }
    public class EducationPlanMap : HRClassMapping<EducationPlanDTO> { public EducationPlanMap() : base("Code") { } }
    public class EducationPlanEmployeeEntityMap : HRClassMapping<EducationPlanEmployeeEntity> { public EducationPlanEmployeeEntityMap() : base("Id") { } }
    public class EducationPlanRequestMap : HRClassMapping<EducationPlanRequestDTO> { public EducationPlanRequestMap() : base("Id") { } }
    public class EmployeeEducationMap : HRClassMapping<EmployeeEducationDTO> { public EmployeeEducationMap() : base("EducationTraId") { } }
    /// <summary>
    /// The org chart node map passes IncKeyNo, unlike every other map in this file.
    /// </summary>
    public class OrgChartNodeEntityMap : HRClassMapping<OrgChartNodeEntity> { public OrgChartNodeEntityMap() : base("IncKeyNo") { } }
    public class PositionCompetenceEntityMap : HRClassMapping<PositionCompetenceEntity> { public PositionCompetenceEntityMap() : base("Id") { } }
    public class RecruitmentRequestEntityMap : HRClassMapping<RecruitmentRequestEntity> { public RecruitmentRequestEntityMap() : base("Id") { } }
    public class PerRequestLanguageInfoMap : HRClassMapping<PerRequestLanguageInfoDTO> { public PerRequestLanguageInfoMap() : base("Id") { } }
    public class WorkExperienceMap : HRClassMapping<WorkExperienceDTO> { public WorkExperienceMap() : base("Id") { } }
    public class WorkExperienceTypeMap : HRClassMapping<WorkExperienceTypeDTO> { public WorkExperienceTypeMap() : base("Id") { } }
    /// <summary>
    /// Company documents pass Code, while the general document map below passes Id.
    /// </summary>
    public class CompanyDocumentMap : HRClassMapping<CompanyDocumentDTO> { public CompanyDocumentMap() : base("Code") { } }
    public class DocumentMap : HRClassMapping<DocumentDTO> { public DocumentMap() : base("Id") { } }
    public class PayslipEntityMap : HRClassMapping<PayslipEntity> { public PayslipEntityMap() : base("Id") { } }
    public class PayrollAgreementMap : HRClassMapping<PayrollAgreementDTO> { public PayrollAgreementMap() : base("Id") { } }
    /// <summary>
    /// Settings pass Name rather than a code or a number.
    /// </summary>
    public class SettingsMap : HRClassMapping<SettingsDTO> { public SettingsMap() : base("Name") { } }
    /// <summary>
    /// Maps the advance request DTO; the entity map below also uses Code as its id.
    /// </summary>
    public class EmployeeDebitRequestMap : HRClassMapping<EmployeeDebitRequestDTO> { public EmployeeDebitRequestMap() : base("Code") { } }

    /// <summary>The advance request's accounting status, read and written on the request table.</summary>
    public class EmployeeDebitRequestEntityMap : ClassMapping<EmployeeDebitRequestEntity>
    {
        public EmployeeDebitRequestEntityMap()
        {
            // The table is named explicitly because by-code mapping would otherwise take the class
            // name, EmployeeDebitRequestEntity.
            Table("HR_EmployeeDebitRequest");
            Lazy(false);
            // SchemaAction.None keeps NHibernate's schema export and update from creating or
            // altering the table from this narrow mapping.
            SchemaAction(NHibernate.Mapping.ByCode.SchemaAction.None);
            // The caller must set Code before saving, because Assigned makes NHibernate generate
            // nothing; the column name defaults to the property name.
            Id(x => x.Code, m => m.Generator(Generators.Assigned));
            // Only EmployeeId and Status are mapped, so an update through this entity writes just
            // those columns and leaves the rest of the row as it is.
            Property(x => x.EmployeeId);
            Property(x => x.Status);
        }
    }

    /// <summary>A debit feature: its value type is stored as the byte (ValueTypeEnum is a view over it).</summary>
    public class DebitFeatureMap : ClassMapping<DebitFeatureDTO>
    {
        public DebitFeatureMap()
        {
            // The table is named explicitly, and each column takes its property's name.
            Table("HR_DebitFeature");
            Lazy(false);
            Id(x => x.Code, m => m.Generator(Generators.Assigned));
            Property(x => x.Name);
            Property(x => x.ValueType);
            // ValueTypeDisplay is mapped as a column of its own, read and written beside
            // ValueType.
            Property(x => x.ValueTypeDisplay);
        }
    }
}
