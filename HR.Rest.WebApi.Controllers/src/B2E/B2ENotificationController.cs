/*
 * Serves a B2E user's notifications: the three latest, those since a date, a single one by id, and
 * unread counts overall or by type. It also marks notifications as read, singly or by type. Each
 * action is one call to the injected IB2ENotificationBusiness. Actions that work per user take the
 * user from the current login.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Api.B2E;
using Dorlevel.HR.DTO.B2E.Notification;
using ObreVio.Objects.Domain.B2E.Notification;

namespace HR.Rest.WebApi.Controllers.v1.B2E
{
    [RoutePrefix("api/v1/b2enotification")]
    [SsoLicenseAuthorize(SsoModule.B2E)]
    public class B2ENotificationController : BaseApiController
    {
        /// <summary>
        /// Injected once through the constructor, and the only dependency every action uses.
        /// </summary>
        private readonly IB2ENotificationBusiness _b2eNotificationBusiness;
        public B2ENotificationController(IB2ENotificationBusiness b2eNotificationBusiness)
        {
            _b2eNotificationBusiness = b2eNotificationBusiness;
        }

        [Route("top_three")]
        [ResponseType(typeof(List<B2ENotificationDTO>))]
        [HttpGet]
        public IHttpActionResult GetTopThreeNotifications()
        {
            // The user id comes from the login, so a client can only ask for its own top three.
            var currentUserId = AuthInfo.LoginInfo.EmployeeId;
            var response = _b2eNotificationBusiness.GetTopThreeNotificationList(currentUserId);
            return Ok(response);
        }

        [Route("{id:int}")]
        [ResponseType(typeof(B2ENotificationDTO))]
        [HttpGet]
        public IHttpActionResult GetNotificationById(int id)
        {
            // A result that NotAssigned() treats as empty becomes 404.
            var notification = _b2eNotificationBusiness.GetNotificationById(id);
            if (notification.NotAssigned()) return NotFound();
            return Ok(notification);
        }

        [Route("get_from_start_date")]
        [ResponseType(typeof(List<B2ENotificationDTO>))]
        [HttpGet]
        public IHttpActionResult GetNotificationsFromStartDate([FromUri]DateTime startDate)
        {
            var currentUserId = AuthInfo.LoginInfo.EmployeeId;
            var response = _b2eNotificationBusiness.GetNotificationListFromStartDate(currentUserId, startDate);
            return Ok(response);
        }

        [Route("unread_count")]
        [ResponseType(typeof(int))]
        [HttpGet]
        public IHttpActionResult GetUnreadNotificationCount()
        {
            var currentUserId = AuthInfo.LoginInfo.EmployeeId;
            var response = _b2eNotificationBusiness.GetUnreadNotificationCount(currentUserId);
            return Ok(response);
        }

        /// <summary>
        /// This action and MarkAsReadByTab are the only ones that change state. They are also the
        /// only ones marked SkipReadOnlyAuthorize, and both answer a bare 200 with no body.
        /// </summary>
        [Route("mark_as_read/{notificationId:int}")]
        [SkipReadOnlyAuthorize]
        [HttpPost]
        public IHttpActionResult MarkAsRead(int notificationId)
        {
            // Only the notification id is passed on; the current user is not sent with this call.
            _b2eNotificationBusiness.MarkAsRead(notificationId);
            return StatusCode(HttpStatusCode.OK);
        }

        [Route("unread_count_by_tab")]
        [ResponseType(typeof(int))]
        [HttpGet]
        public IHttpActionResult GetUnreadNotificationCountByTab(List<int> notificationTypes)
        {
            // The list of notification type ids selects which tabs are counted for the logged-in
            // user.
            var currentUserId = AuthInfo.LoginInfo.EmployeeId;
            var response = _b2eNotificationBusiness.GetUnreadNotificationCountByTab(currentUserId, notificationTypes);
            return Ok(response);
        }

        [Route("mark_as_read_by_tab")]
        [SkipReadOnlyAuthorize]
        [HttpPost]
        public IHttpActionResult MarkAsReadByTab(List<int> notificationTypes)
        {
            // This is the by-type version of MarkAsRead, and it applies to the logged-in user's
            // notifications of the listed types.
            var currentUserId = AuthInfo.LoginInfo.EmployeeId;
            _b2eNotificationBusiness.MarkAsReadByTab(currentUserId, notificationTypes);
            return StatusCode(HttpStatusCode.OK);
        }

        [Route("redirect_popup_allowed/{notificationId:int}")]
        [ResponseType(typeof(bool))]
        [HttpGet]
        public IHttpActionResult IsRedirectPopUpAllowed(int notificationId)
        {
            // Returns the business layer's yes-or-no answer for the given notification id as a
            // bool body.
            var response = _b2eNotificationBusiness.IsRedirectPopUpAllowed(notificationId);
            return Ok(response);
        }
    }
}
