namespace Dorlevel.HR.Entity.Education
{
    /// <summary>An employee on an education plan: a participant (Status 'P' planned, 'I' cancelled, with the reason) or its educator.</summary>
    public class EducationPlanEmployeeEntity
    {
        public virtual int Id { get; set; }
        public virtual string PlanCode { get; set; }
        public virtual int EmployeeId { get; set; }
        public virtual bool IsEducator { get; set; }
        public virtual char Status { get; set; }
        public virtual string NotJoinReason { get; set; }
    }
}
