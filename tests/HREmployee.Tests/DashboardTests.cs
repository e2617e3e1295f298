/*
 * Checks the self-service home page controllers against rows seeded straight into the database
 * through an NPersister session and read back through the controllers. The dashboard test writes
 * employees, dates relative to today, absences, advertisements, a photo and a leave plan, commits
 * them, and asserts which rows each list picks. The notification tests save through
 * B2ENotificationBusiness, then count, list and mark read through the controller, so each step
 * sees the state the previous step left. The announcement test seeds begin dates before, on and
 * after today.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http.Results;
using Dorlevel.Framework.Persister;
using Dorlevel.HR.Business.B2E;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.Entity;
using Dorlevel.HR.DTO.Api.B2E.Scheduler;
using Dorlevel.HR.DTO.Enums.Approval;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Entity.Recruit;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Enums;
using HR.Rest.WebApi.Controllers.v1.B2E;
using HR.Rest.WebApi.Controllers.v1.Main;
using HRRest.Tests;
using ObreVio.Objects.Domain.B2E;
using ObreVio.Objects.Domain.B2E.Notification;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Domain.Main;
using Xunit;

namespace HREmployee.Tests
{
    /// <summary>The self-service home page: the dashboard lists, the notifications and the announcements.</summary>
    public class DashboardTests : IClassFixture<HostFixture>
    {
        /// <summary>
        /// Host shared by every test in the class through the xUnit class fixture.
        /// </summary>
        private readonly HostFixture _host;

        public DashboardTests(HostFixture host)
        {
            _host = host;
        }

        /// <summary>
        /// Unwraps a result's Content through EmployeeTests.Content and casts it to T; it throws
        /// for a result with no Content property, such as NotFoundResult.
        /// </summary>
        private static T Read<T>(System.Web.Http.IHttpActionResult result) => (T)EmployeeTests.Content<object>(result);

        [Fact]
        public void The_dashboard_lists_the_days_events()
        {
            // Every seeded date is relative to today, so the expected lists hold on whatever day
            // the test runs.
            var today = DateTime.Today;
            var dashboard = SignedIn.Controller<B2EDashboardController>(_host, "b2edashboard/birthday");
            using (var persister = new NPersister())
            {
                var s = persister.Session;
                // Employee 602 is inactive while 601 and 603 are active; the assertions below show
                // which lists exclude the inactive one.
                s.SaveOrUpdate(new EmployeeAllEntity { EmployeeId = 601, Name = "Bora", Surname = "Tan", Active = Dorlevel.HR.Entity.YesNoEnum.Yes });
                s.SaveOrUpdate(new EmployeeAllEntity { EmployeeId = 602, Name = "Cem", Surname = "Er", Active = Dorlevel.HR.Entity.YesNoEnum.No });
                s.SaveOrUpdate(new EmployeeAllEntity { EmployeeId = 603, Name = "Ece", Surname = "Ay", Active = Dorlevel.HR.Entity.YesNoEnum.Yes });
                // Flush writes the new rows and Clear empties the session, so the Get calls below
                // load objects for those rows; their edits are saved at Commit.
                s.Flush();
                s.Clear();
                // 601 was born exactly 30 years ago today and 603 one day later, so 601 is the
                // only birthday listed; 602 also shares today's date but is inactive and is not
                // listed.
                s.Get<EmployeeIdentityDTO>(601).DateOfBirth = today.AddYears(-30);
                s.Get<EmployeeIdentityDTO>(602).DateOfBirth = today.AddYears(-40);
                s.Get<EmployeeIdentityDTO>(603).DateOfBirth = today.AddYears(-30).AddDays(1);
                // A marriage date exactly five years ago gives 603 the only wedding anniversary
                // listed.
                s.Get<EmployeePersonalDetailDTO>(603).MarriageDate = today.AddYears(-5);
                // 601 enters today and 603 two months ago; GetWhoStart(0) returns only 601, and
                // GetWhoStart(2) still leaves 603 out.
                s.Get<EmployeeApiDTO>(601).StructureEntranceDate = today;
                s.Get<EmployeeApiDTO>(603).StructureEntranceDate = today.AddMonths(-2);
                // 602 quits today, and GetWhoQuit(1) lists it even though it is inactive.
                s.Get<EmployeeApiDTO>(602).QuitDate = today;
                s.Save(new PhotoDTO { Id = 1, Name = "Picnic", UploadDate = today, Image = new byte[] { 1 } });
                // 9001 is accepted and runs from yesterday until two days on, so 601 is away; 9002
                // is rejected, and 9003 ends with a back-to-work date of today, so 603 is not
                // away.
                s.Save(new AbsenteeEntity { AbsenteeId = 9001, EmployeeId = 601, AbsenceTypeId = 1, AbsenteeBeginDate = today.AddDays(-1), BackToWorkDate = today.AddDays(2), RequestSupervisorConfirmation = ConfirmationEnum.Accepted });
                s.Save(new AbsenteeEntity { AbsenteeId = 9002, EmployeeId = 603, AbsenceTypeId = 1, AbsenteeBeginDate = today, BackToWorkDate = today.AddDays(1), RequestSupervisorConfirmation = ConfirmationEnum.Rejected });
                s.Save(new AbsenteeEntity { AbsenteeId = 9003, EmployeeId = 603, AbsenceTypeId = 1, AbsenteeBeginDate = today.AddDays(-5), BackToWorkDate = today, RequestSupervisorConfirmation = ConfirmationEnum.Accepted });
                // ADV-1 is published from yesterday until nine days on, while ADV-2 ended
                // yesterday, so only ADV-1 is current.
                s.Save(new AdvertisementEntity { AdvertisementId = 1, AdvertisementCode = "ADV-1", PublishedType = (int)PublishedTypeEnum.SelfService, PublicationBeginDate = today.AddDays(-1), PublicationEndDate = today.AddDays(9) });
                s.Save(new AdvertisementEntity { AdvertisementId = 2, AdvertisementCode = "ADV-2", PublishedType = (int)PublishedTypeEnum.SelfService, PublicationBeginDate = today.AddDays(-9), PublicationEndDate = today.AddDays(-1) });
                // A leave plan for the signed-in employee starting in 20 days; the scheduler must
                // return it as the single event with that start.
                s.Save(new AbsenteePlanDTO { EmployeePlanId = 9101, EmployeeId = SignedIn.EmployeeId, PlanBeginDate = today.AddDays(20), PlanEndDate = today.AddDays(25), PlannedDays = 4 });
                // Commit stores the seeded rows and the edited Get results, and Clear drops them
                // from the session before the controllers read.
                persister.Commit();
                s.Clear();
            }

            Assert.Equal(new[] { 601 }, Read<List<BirthdayDashboardDTO>>(dashboard.GetBirthday()).Select(b => b.EmployeeId));
            Assert.Equal(new[] { "Ece Ay" }, Read<List<WeddingAnniversaryDashboardDTO>>(dashboard.GetWeddingAnniversary()).Select(w => w.NameSurname));
            Assert.Equal(new[] { 601 }, Read<List<WhoStartDashboardDTO>>(dashboard.GetWhoStart(0)).Select(w => w.EmployeeId));
            Assert.DoesNotContain(603, Read<List<WhoStartDashboardDTO>>(dashboard.GetWhoStart(2)).Select(w => w.EmployeeId));
            Assert.Equal(new[] { 602 }, Read<List<WhoQuitDashboardDTO>>(dashboard.GetWhoQuit(1)).Select(w => w.EmployeeId));
            Assert.Equal("Picnic", Read<List<PhotoDTO>>(dashboard.GetPhoto()).Single().Name);

            // Away today: accepted leaves that have not ended (the back-to-work day is a working day).
            Assert.Equal(new[] { 601 }, Read<List<AbsentEmployeeDashboardDTO>>(dashboard.GetAbsentEmployee(0)).Select(a => a.EmployeeId));
            Assert.Equal(new[] { "ADV-1" }, Read<List<AdvertisementDashboardDTO>>(dashboard.GetPublishedAdvertisement()).Select(a => a.AdvertisementCode));
            // GetMine lists the signed-in employee's scheduler events; Single asserts the plan is
            // the only one, and TypeName names the concrete event model.
            var plan = Read<List<BaseSchedulerEventModel>>(SignedIn.Controller<B2ESchedulerController>(_host, "scheduler/mine").GetMine()).Single();
            Assert.Equal("LeavePlanSchedulerEventModel", plan.TypeName);
            Assert.Equal(today.AddDays(20), plan.Start);
        }

        [Fact]
        public void Notifications_are_listed_counted_and_marked_read_for_their_employee()
        {
            using (var business = new B2ENotificationBusiness())
            {
                // Four notifications for the signed-in employee, one minute apart, two of type 22
                // and two of type 5; the fifth goes to the actor from GetIkwebActorId and must
                // stay out of every count below.
                business.Save(new B2ENotificationDTO { ActorId = SignedIn.EmployeeId, NotificationTypeId = 22, Message = "one", InsertDate = DateTime.Now.AddMinutes(-4) });
                business.Save(new B2ENotificationDTO { ActorId = SignedIn.EmployeeId, NotificationTypeId = 22, Message = "two", InsertDate = DateTime.Now.AddMinutes(-3), RedirectUrl = "/Leave" });
                business.Save(new B2ENotificationDTO { ActorId = SignedIn.EmployeeId, NotificationTypeId = 5, Message = "three", InsertDate = DateTime.Now.AddMinutes(-2) });
                business.Save(new B2ENotificationDTO { ActorId = SignedIn.EmployeeId, NotificationTypeId = 5, Message = "four", InsertDate = DateTime.Now.AddMinutes(-1) });
                business.Save(new B2ENotificationDTO { ActorId = business.GetIkwebActorId(), NotificationTypeId = 22, Message = "for HR" });
            }
            var notifications = SignedIn.Controller<B2ENotificationController>(_host, "b2enotification/top_three");

            // The top three are the newest by InsertDate, newest first, so "one" is dropped.
            var top = Read<List<B2ENotificationDTO>>(notifications.GetTopThreeNotifications());
            Assert.Equal(new[] { "four", "three", "two" }, top.Select(n => n.Message));
            Assert.Equal(4, Read<int>(notifications.GetUnreadNotificationCount()));
            // Counting by a tab of type 22 gives 2, because only "one" and "two" carry that type.
            Assert.Equal(2, Read<int>(notifications.GetUnreadNotificationCountByTab(new List<int> { 22 })));

            var two = top.Last().Id;
            // "two" has a RedirectUrl and is unread, so the call answers true; after MarkAsRead
            // the same call answers false.
            Assert.True(Read<bool>(notifications.IsRedirectPopUpAllowed(two)));
            notifications.MarkAsRead(two);
            Assert.False(Read<bool>(notifications.IsRedirectPopUpAllowed(two)));
            // Marking the type 5 tab reads "three" and "four", which leaves only "one" unread and
            // gives a count of 1.
            notifications.MarkAsReadByTab(new List<int> { 5 });
            Assert.Equal(1, Read<int>(notifications.GetUnreadNotificationCount()));
            // A start 2.5 minutes back admits "three" (2 minutes) and "four" (1 minute) and
            // excludes "two" (3 minutes); the read state does not filter this list.
            Assert.Equal(new[] { "four", "three" }, Read<List<B2ENotificationDTO>>(notifications.GetNotificationsFromStartDate(DateTime.Now.AddMinutes(-2.5))).Select(n => n.Message));
            // An unknown id gives NotFound rather than empty content.
            Assert.IsType<NotFoundResult>(notifications.GetNotificationById(9999));
        }

        [Fact]
        public void A_tab_that_names_no_notification_type_counts_and_marks_none()
        {
            // Five unread notifications of different types for the other employee, so an empty tab
            // can be shown to match none of them.
            using (var business = new B2ENotificationBusiness())
                foreach (var type in new[] { 21, 61, 31, 32, 33 })
                    business.Save(new B2ENotificationDTO { ActorId = SignedIn.OtherEmployeeId, NotificationTypeId = type, Message = "type " + type });
            var notifications = SignedIn.Controller<B2ENotificationController>(_host, "b2enotification/unread_count_by_tab", SignedIn.OtherEmployeeId);

            // The Education page's default tab (my education requests) sends an empty type list.
            Assert.Equal(0, Read<int>(notifications.GetUnreadNotificationCountByTab(new List<int>())));
            // Marking with an empty type list must also leave every notification unread, as the
            // total of 5 confirms.
            notifications.MarkAsReadByTab(new List<int>());
            Assert.Equal(5, Read<int>(notifications.GetUnreadNotificationCount()));
        }

        [Fact]
        public void Announcements_that_have_begun_are_listed_newest_first()
        {
            using (var persister = new NPersister())
            {
                // Begin dates of three days ago, today and three days on.
                persister.Session.Save(new AnnouncementDTO { AnnouncementId = 1, Description = "Old", BeginDate = DateTime.Today.AddDays(-3) });
                persister.Session.Save(new AnnouncementDTO { AnnouncementId = 2, Description = "New", BeginDate = DateTime.Today });
                persister.Session.Save(new AnnouncementDTO { AnnouncementId = 3, Description = "Later", BeginDate = DateTime.Today.AddDays(3) });
                persister.Commit();
                persister.Session.Clear();
            }
            var announcements = SignedIn.Controller<AnnouncementController>(_host, "announcements");

            // Only announcements that have begun are listed, newest BeginDate first, so "Later" is
            // absent.
            Assert.Equal(new[] { "New", "Old" }, Read<List<AnnouncementDTO>>(announcements.Get()).Select(a => a.Description));
            // Reading by id still returns an announcement that has not begun yet.
            Assert.Equal("Later", Read<AnnouncementDTO>(announcements.Get(3)).Description);
            // Announcement 1 has no document 77, so the result is NotFound.
            Assert.IsType<NotFoundResult>(announcements.GetDocument(1, 77));
        }
    }
}
