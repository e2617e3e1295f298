/*
 * Writes absence rows through HRSession.Write. One method settles a requested absence's state from
 * the supervisor's answer and merges it; the other builds a description text, stores it on the
 * absence and returns it.
 */
using System;
using System.Globalization;
using Dorlevel.Framework.Resource;
using Dorlevel.HR.Business.Absentee;
using Dorlevel.HR.DTO.Enums.Approval;
using Dorlevel.HR.Entity.Employee;
using ObreVio.Objects.Enums;

namespace Dorlevel.HR.DataAccess.Employee
{
    // Absence rows of employees.
    public static class EmployeeAbsenteeDAO
    {
        /// <summary>Writes the absence in one transaction; its state follows the supervisor's answer.</summary>
        public static void UpdateAllTransaction(AbsenteeEntity absentee)
        {
            // Only a Requested absence moves: Accepted gives Approved and Rejected gives Rejected,
            // while any other state or answer is written unchanged.
            if (absentee.State == LeaveStateEnum.Requested && absentee.RequestSupervisorConfirmation == ConfirmationEnum.Accepted)
                absentee.State = LeaveStateEnum.Approved;
            else if (absentee.State == LeaveStateEnum.Requested && absentee.RequestSupervisorConfirmation == ConfirmationEnum.Rejected)
                absentee.State = LeaveStateEnum.Rejected;
            HRSession.Write(s => s.Merge(absentee));
        }

        /// <summary>
        /// The absence's description for its mail ("begin - back to work (duration): answer"), also
        /// kept on the absence.
        /// </summary>
        public static string AddDescription(int absenteeId, DateTime absenteeBeginDate, DateTime backToWorkDate, int durErp, string durationDescription, AbsenteeMailStateEnum state)
        {
            // Both dates use invariant yyyy-MM-dd HH:mm. A positive durErp such as 3 shows as (3),
            // while 0 or less shows durationDescription instead.
            var text = absenteeBeginDate.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture) + " - " + backToWorkDate.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture)
                       + " (" + (durErp > 0 ? durErp.ToString(CultureInfo.InvariantCulture) : durationDescription) + "): " + NLanguageResource.Translate(state);
            HRSession.Write(s =>
            {
                var absentee = s.Get<AbsenteeEntity>(absenteeId);
                // A missing absence is skipped, yet the text is still returned for the mail.
                if (absentee == null) return;
                absentee.Description = text;
                s.Update(absentee);
            });
            return text;
        }
    }
}
