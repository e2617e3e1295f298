/*
 * Reads and cancels requests to join an education plan. GetRequestDto reads the request and then
 * loads its plan through EducationPlanBiz in a separate session call. CancelRequest reads, checks
 * and updates the request inside one HRSession.Write, so the check and the change share a session.
 */
using System.Collections.Generic;
using Dorlevel.HR.DataAccess;
using ObreVio.Objects.Domain.Education;

namespace Dorlevel.HR.Business.Education
{
    /// <summary>Requests to join an education plan: Situation 0 waiting, 1 accepted, 2 rejected, 3 cancelled by the employee.</summary>
    public static class EducationPlanRequestBiz
    {
        public const int Waiting = 0, Cancelled = 4;

        public static EducationPlanRequestDTO GetRequestDto(int requestId)
        {
            var request = HRSession.Run(s => s.Get<EducationPlanRequestDTO>(requestId));
            // The plan lookup runs only for a found request, after the request's own session call
            // has returned.
            if (request != null)
                request.EducationPlan = EducationPlanBiz.GetEducationPlanDto(request.EducationPlanCode);
            return request;
        }

        /// <summary>Only a waiting request can be cancelled.</summary>
        public static void CancelRequest(int id)
        {
            HRSession.Write(s =>
            {
                var request = s.Get<EducationPlanRequestDTO>(id);
                // An unknown id throws KeyNotFoundException and any request not in Waiting throws
                // InvalidOperationException, both before Update is called.
                if (request == null)
                    throw new KeyNotFoundException("Education plan request " + id + " not found.");
                if (request.Situation != Waiting)
                    throw new System.InvalidOperationException("Only a waiting request can be cancelled.");
                request.Situation = Cancelled;
                s.Update(request);
            });
        }
    }
}
