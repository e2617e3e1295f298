using System;
using ObreVio.Objects.Enums;

namespace Dorlevel.HR.Entity.Organisation
{
    /// <summary>
    /// A position slot of the active organisation chart: where it sits (regions, section,
    /// department, unit), which position it is, its parent slot, and the employee who holds it
    /// (none: an empty position).
    /// </summary>
    public class OrgChartNodeEntity
    {
        public virtual int IncKeyNo { get; set; }
        public virtual int? ParentIncKeyNo { get; set; }
        public virtual string PositionCode { get; set; }
        public virtual int? EmployeeId { get; set; }
        public virtual bool IsAssistant { get; set; }
        public virtual string MainRegionCode { get; set; }
        public virtual string SubRegionCode { get; set; }
        public virtual string SectionCode { get; set; }
        public virtual string DepartmentCode { get; set; }
        public virtual string UnitCode { get; set; }
        public virtual string GradeCode { get; set; }
        public virtual int GradeNumberValue { get; set; }
    }

    /// <summary>A personnel (recruitment) request: the position, where, how many, and the wished profile; Status B waiting, K accepted, I rejected.</summary>
    public class RecruitmentRequestEntity
    {
        public virtual int Id { get; set; }
        public virtual int EmployeeId { get; set; }
        public virtual int? TemplateId { get; set; }
        public virtual int? RecruitmentReasonId { get; set; }
        public virtual DateTime? RequestedDateOfWork { get; set; }
        public virtual string PositionCode { get; set; }
        public virtual string MatchedPositionList { get; set; }
        public virtual string PersonalCount { get; set; }
        public virtual string MainRegionCode { get; set; }
        public virtual string SubRegionCode { get; set; }
        public virtual string SectionCode { get; set; }
        public virtual string DepartmentCode { get; set; }
        public virtual string UnitCode { get; set; }
        public virtual string SalaryRangeMin { get; set; }
        public virtual string SalaryRangeMax { get; set; }
        public virtual string AgeRangeMin { get; set; }
        public virtual string AgeRangeMax { get; set; }
        public virtual string Gender { get; set; }
        public virtual string CivilStatus { get; set; }
        public virtual string DrivingLicense { get; set; }
        public virtual string Smoking { get; set; }
        public virtual string MilitaryService { get; set; }
        public virtual string Description { get; set; }
        public virtual int? EducationLevelCode { get; set; }
        public virtual int? UniversitySectionCode { get; set; }
        public virtual ConfirmationEnum Status { get; set; }
        public virtual DateTime? InsertDate { get; set; }
    }
}

namespace Dorlevel.HR.Entity.Organisation
{
    /// <summary>A competence that a position requires.</summary>
    public class PositionCompetenceEntity
    {
        public virtual int Id { get; set; }
        public virtual string PositionCode { get; set; }
        public virtual int CompetenceCode { get; set; }
    }
}
