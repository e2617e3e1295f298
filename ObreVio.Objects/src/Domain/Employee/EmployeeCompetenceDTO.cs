/*
 * Links one employee to one competence over a begin date and an optional end date, with an Active
 * char flag and optional integer ids named EduRealId, ExamRealId and LastActiveId.
 */
using System;

namespace ObreVio.Objects.Domain.Employee
{
    public class EmployeeCompetenceDTO : IHRDTO
    {
        #region " PROPERTIES "
        public Int32 Id { get; set; }

        public Int32 CompetenceCode { get; set; }

        public CompetenceDTO Competence { get; set; }

        public Int32 EmployeeId { get; set; }

        public DateTime BeginDate { get; set; }

        public DateTime? EndDate { get; set; }

        public Char Active { get; set; }

        public Int32? EduRealId { get; set; }

        public Int32? ExamRealId { get; set; }

        public Int32? LastActiveId { get; set; }
        #endregion
    }
}
