using System;

namespace Dorlevel.HR.Entity.SurveyTest
{
    /// <summary>A survey or test: the header and evaluation texts its form shows.</summary>
    public class SurveyTestEntity
    {
        public virtual int SurveyTestId { get; set; }
        public virtual string Header { get; set; }
        public virtual string EvaluationDescription { get; set; }
        public virtual string EvaluationDetail { get; set; }
    }

    /// <summary>A survey or test given to an employee to answer by EndDate; completed once CompleteDate is set, with the score of the chosen choices.</summary>
    public class SurveyTestAssignmentEntity
    {
        public virtual int AssignmentId { get; set; }
        public virtual int SurveyTestId { get; set; }
        public virtual int EmployeeId { get; set; }
        public virtual DateTime EndDate { get; set; }
        public virtual DateTime? CompleteDate { get; set; }
        public virtual double? Score { get; set; }
    }
}
