using System;
using Dorlevel.HR.DataAccess;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Enums;

namespace Dorlevel.HR.Business.Absentee
{
    // Absence types and their reasons.
    public class AbsenceType
    {
        /// <summary>Whether the reason's absence type asks for a reason code on its requests.</summary>
        public bool CheckReasonCodeRequired(int reasonId)
        {
            return HRSession.Run(s =>
            {
                var reason = s.Get<AbsenceTypeReasonDTO>(reasonId);
                var type = reason == null ? null : s.Get<AbsenceTypeDTO>(reason.AbsenceTypeId);
                return type != null && type.ReasonCodeRequired == YesNoEnum.Yes;
            });
        }
    }
}
