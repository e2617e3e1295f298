/*
 * Serves suggestion and complaint records, their lookup lists and committee member assignments
 * over HTTP under api/v1/suggestion_complaint. Every action hands its work to the one business
 * adapter given to the constructor and turns the outcome into a status code. The controller keeps
 * no other state. The "me" routes and the committee check read the caller's employee id from
 * AuthInfo instead of taking it from the request. The class-level license attribute applies to
 * every action.
 */
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Adapters.SuggestionComplaint;
using Dorlevel.HR.DTO.SuggestionComplaint;
using Dorlevel.HR.Resource;
using ObreVio.Objects.Domain.SuggestionComplaint;
using System.Collections.Generic;
using Dorlevel.Framework.Resource;
using Dorlevel.Framework.Utils.Extensions;

namespace HR.Rest.WebApi.Controllers.v1.SuggestionComplaint
{
    /// <summary>
    /// Şikayet ve öneriler.
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.Education)]
    [RoutePrefix("api/v1/suggestion_complaint")]
    public class SuggestionComplaintController : BaseApiController
    {
        /// <summary>
        /// The only field; every action goes through this adapter.
        /// </summary>
        private readonly ISuggestionComplaintBusinessAdapter _businessAdapter;

        public SuggestionComplaintController(ISuggestionComplaintBusinessAdapter suggestionComplaintBusinessAdapder)
        {
            _businessAdapter = suggestionComplaintBusinessAdapder;
        }

        /// <summary>
        /// Çalışanın şikayet ve önerilerini getirir.
        /// </summary>
        [ResponseType(typeof(List<SuggestionDTO>))]
        [Route("me/suggestions")]
        public IHttpActionResult Get()
        {
            // The route takes no id, so this list is always limited to the logged-in employee and
            // a caller cannot ask for another employee's suggestions here.
            var employeeId = AuthInfo.LoginInfo.EmployeeId;
            var list = _businessAdapter.GetEmployeesSuggestions(employeeId);
            return Ok(list);
        }

        /// <summary>
        /// Şikayet önerilerde öneri durumlarını getirir.
        /// </summary>
        [ResponseType(typeof(List<SuggestionSituationDTO>))]
        [Route("suggestion_situations")]
        public IHttpActionResult GetSuggestionSituations()
        {
            var suggestionSituationList = _businessAdapter.GetSuggestionSituationList();
            return Ok(suggestionSituationList);
        }

        /// <summary>
        /// Şikayet önerilerde öneri kategorilerini getirir.
        /// </summary>
        [ResponseType(typeof(List<SuggestionCategoryDTO>))]
        [Route("suggestion_categories")]
        public IHttpActionResult GetSuggestionCategories()
        {
            var categoryList = _businessAdapter.GetCategoryList();
            return Ok(categoryList);
        }

        /// <summary>
        /// Şikayet ve öneri getirir.
        /// </summary>
        [ResponseType(typeof(SuggestionDTO))]
        [Route("suggestion/{id}")]
        public IHttpActionResult GetSuggestion(int id)
        {
            var suggestion = _businessAdapter.GetSuggestion(id);

            // When the adapter's result counts as not assigned, the action answers 404 instead of
            // 200.
            if (suggestion.NotAssigned())
            {
                return NotFound();
            }

            return Ok(suggestion);
        }

        /// <summary>
        /// Şikayet ve öneri kaydeder.
        /// </summary>
        [Route("")]
        public IHttpActionResult Post(SuggestionDTO model)
        {
            // The employee code is overwritten with the logged-in employee id before saving, so
            // any value the client sent in the body is ignored.
            model.EmployeeCode = AuthInfo.LoginInfo.EmployeeId;

            _businessAdapter.AddSuggestion(model);

            // Answers 201 Created with no body and no location header, so this call does not hand
            // the new record's id back to the client.
            return StatusCode(HttpStatusCode.Created);
        }

        /// <summary>
        /// Şikayet ve öneri kaydını gunceller.
        /// </summary>
        [Route("update_suggestion")]
        public IHttpActionResult UpdateSuggestion(SuggestionDTO model)
        {
            // This action has no verb attribute and its name starts with no HTTP verb, so Web API
            // selects it for POST.
            _businessAdapter.UpdateSuggestion(model);
            return StatusCode(HttpStatusCode.OK);
        }

        /// <summary>
        /// Şikayet önerisini siler.
        /// </summary>
        [Route("delete_suggestion/{id}")]
        public IHttpActionResult DeleteEducationRequest(int id)
        {
            // The assignment check runs before the delete, so a suggestion that still has a member
            // assignment is not removed and the caller gets 400 with the translated message
            // instead. Because the action name starts with Delete, Web API maps it to HTTP DELETE.
            var assigned = _businessAdapter.HasMemberAssignment(id);

            if (assigned)
            {
                return Content(HttpStatusCode.BadRequest, LangHRCommon.MsgMemberHaveAnAssignment.Translate());
            }
            _businessAdapter.DeleteSuggestion(id);
            return StatusCode(HttpStatusCode.OK);
        }

        #region Assignments

        /// <summary>
        /// Çalışanın atamalarını getirir.
        /// </summary>
        [ResponseType(typeof(List<SuggestionAssignmentDTO>))]
        [Route("me/assignments")]

        public IHttpActionResult GetMyAssignments()
        {
            // As with the suggestions list, assignments are looked up only by the logged-in
            // employee's id.
            var employeeId = AuthInfo.LoginInfo.EmployeeId;
            var list = _businessAdapter.GetAssignedSuggestionList(employeeId);
            return Ok(list);
        }

        /// <summary>
        /// Şikayet ve önerideki üye atamalarını getirir.
        /// </summary>
        [ResponseType(typeof(List<SuggestionAssignmentDTO>))]
        [Route("member/assignments/{suggestionId}")]
        public IHttpActionResult GetMembersAssignments(int suggestionId)
        {
            var list = _businessAdapter.GetMembersAssignments(suggestionId);
            return Ok(list);
        }

        /// <summary>
        /// Şikayet ve önerinin atamasını getirir.
        /// </summary>
        [ResponseType(typeof(SuggestionAssignmentDTO))]
        [Route("suggestion_assignment/{id}")]
        public IHttpActionResult GetSuggestionAssignment(int id)
        {
            var suggestion = _businessAdapter.GetSuggestionAssignment(id);

            // This follows the same not-found rule as GetSuggestion: 404 when the adapter's
            // assignment counts as not assigned.
            if (suggestion.NotAssigned())
            {
                return NotFound();
            }

            return Ok(suggestion);
        }

        /// <summary>
        /// Çalışanın kurulda olup olmadığını getirir.
        /// </summary>
        [ResponseType(typeof(bool))]
        [Route("is_in_committee")]
        public IHttpActionResult GetIsInCommittee()

        {
            var employeeId = AuthInfo.LoginInfo.EmployeeId;
            // The adapter's boolean about the logged-in employee becomes the body of the 200
            // response.
            var assignment = _businessAdapter.IsInCommittee(employeeId);
            return Ok(assignment);
        }

        /// <summary>
        /// Şikayet ve önerinin atamasını kaydeder.
        /// </summary>
        [Route("add_assignment")]
        public IHttpActionResult AddSuggestionAssignment(SuggestionAssignmentDTO model)
        {
            // Returns 201 without the saved assignment. There is no try/catch here or in the other
            // add and update actions, so any exception from the adapter propagates.
            _businessAdapter.AddSuggestionAssignment(model);

            return StatusCode(HttpStatusCode.Created);
        }

        /// <summary>
        /// Şikayet ve önerinin atamasını günceller.
        /// </summary>
        [Route("update_assignment")]
        public IHttpActionResult UpdateSuggestionAssignment(SuggestionAssignmentDTO model)
        {
            _businessAdapter.UpdateSuggestionAssignment(model);
            return StatusCode(HttpStatusCode.OK);
        }

        #endregion
    }
}
