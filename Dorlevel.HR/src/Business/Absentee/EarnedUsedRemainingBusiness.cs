/*
 * Builds leave-day figures per employee from Leave.GetSummary, either for a manager's team or for
 * employees picked by a filter. The team path gets employee ids with their levels from
 * HRSession.Subordinates and orders them by level, then id. Both paths call GetSummary once per
 * employee, and each call opens its own sessions. The team path also opens one more session per
 * member to read the name.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.DTO.Absentee;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Absentee;

namespace Dorlevel.HR.Business.Absentee
{
    /// <summary>Earned, used and remaining leave days of a manager's team.</summary>
    public class EarnedUsedRemainingBusiness
    {
        /// <summary>Each team member's days; without the organisation manager licence only those reporting directly to the manager.</summary>
        public MyTeamRemainingLeaveRootDTO GetEarnedUsedRemainingListByManager(int employeeId, bool hasOrganizationLicense)
        {
            // The third argument is 0 with the organisation licence and 1 without it.
            var team = HRSession.Run(s => HRSession.Subordinates(s, employeeId, hasOrganizationLicense ? 0 : 1, false));
            var leave = new Leave();
            // CurrentUserLevel is always 0; each member's Code is its employee id, and Level is
            // the value Subordinates returned for it.
            return new MyTeamRemainingLeaveRootDTO
            {
                CurrentUserLevel = 0,
                B2ECalculatedAbsentees = team.OrderBy(t => t.Value).ThenBy(t => t.Key).Select(t =>
                {
                    var summary = leave.GetSummary(t.Key);
                    return new MyTeamRemainingLeaveDTO
                    {
                        Code = t.Key,
                        Description = HRSession.Run(s => HRSession.NameOf(s, t.Key)),
                        DeservedDays = summary.EarnedDays,
                        UsedDays = summary.UsedDays,
                        RemainingDays = summary.RemainingDays,
                        AskedButNotUsedDays = summary.AskedButNotUsedDays,
                        Level = t.Value
                    };
                }).ToList()
            };
        }

        /// <summary>The days of the employees the filter's criteria select (by EmployeeId, NameSurname, Level ...).</summary>
        public List<B2ECalculatedAbsenteeDTO> GetEarnedUsedRemainingListByFilter(FilterDTO filter)
        {
            var leave = new Leave();
            // Every employee row is loaded; NameSurname is trimmed, so a null surname turns "Name
            // " into "Name".
            var all = HRSession.Run(s => s.QueryOver<Entity.Employee.EmployeeAllEntity>().List()).Select(e =>
            {
                var summary = leave.GetSummary(e.EmployeeId);
                return new B2ECalculatedAbsenteeDTO
                {
                    EmployeeId = e.EmployeeId,
                    NameSurname = (e.Name + " " + e.Surname).Trim(),
                    DeservedDays = summary.EarnedDays,
                    UsedDays = summary.UsedDays,
                    AskedButNotUsedDays = summary.AskedButNotUsedDays,
                    RemainingDays = summary.RemainingDays
                };
            });
            // Only the page's items are returned, not the total count.
            return HRSession.Page(all, filter).Items.ToList();
        }
    }
}
