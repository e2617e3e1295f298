/*
 * Serves as the base class for request DTOs that travel through approval.
 */
using System;

namespace ObreVio.Objects.Domain.Approval
{
    [Serializable]
    public class IApprovalProcessObject : IHRDTO
    {
        /// <summary>
        /// This is private, so subclasses cannot see it, and each subclass declares its own public
        /// ProcessDescription.
        /// </summary>
        private string ProcessDescription { get; }
    }
}
