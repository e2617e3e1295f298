/*
 * Extends an approval step with the process type, the process object and its id, and flags for
 * yearly, minute and hourly processes.
 */
using System;

namespace ObreVio.Objects.Domain.Approval
{
    [Serializable]
    public class ApprovalInsDetailDTO : ApprovalInsStepsDTO
    {
        public virtual int ProcessTypeId { get; set; }
        public virtual int ProcessObjectId { get; set; }
        /// <summary>
        /// Any request DTO that derives from IApprovalProcessObject can be held here.
        /// </summary>
        public virtual IApprovalProcessObject ProcessObject { get; set; }
        public virtual bool IsYearly { get; set; }
        public virtual bool IsMinute { get; set; }
        public virtual bool IsHourly { get; set; }
    }
}
