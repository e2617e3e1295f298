using System;
using Dorlevel.HR.Business.Absentee;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Enums;

namespace Dorlevel.HR.DTO.Api.Leave
{
    /// <summary>One bar of the team's leave scheduler: a plan, a request or a used leave of one employee.</summary>
    public class LeavePlanSchedulerDTO : IHRDTO
    {
        public int Id { get; set; }
        public int EmployeeId { get; set; }
        public string Title { get; set; }
        /// <summary>plan, request or real.</summary>
        public string Type { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public int AbsenceTypeId { get; set; }
        public string Description { get; set; }
        public LeaveStateEnum State { get; set; }
    }
}
