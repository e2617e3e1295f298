/*
 * Checks two read paths of the leave adapter on the shared host. A supervisor's scheduler bars
 * carry the absence type's display name, which AbsenceType builds as the code plus " leave". The
 * leave page's absence-info flags come from a stored JSON setting and stay hidden until that
 * setting exists.
 */
using System;
using System.Linq;
using Dorlevel.HR.Business.Adapters.Absence;
using Dorlevel.HR.DTO.Api.Leave;
using Xunit;

namespace HRLeave.Tests
{
    /// <summary>The team scheduler's bars and the leave pages' view data through the API's leave adapter.</summary>
    public class LeaveSchedulerTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _host;

        public LeaveSchedulerTests(HostFixture host)
        {
            _host = host;
        }

        [Fact]
        public void A_leaves_bar_names_its_absence_type_for_the_tooltip()
        {
            HostFixture.Employee(650, "Chief", null);
            // Employee 651 reports to 650, so the only bar in 650's scheduler is 651's request,
            // and Single fails if there are others.
            HostFixture.Employee(651, "Member", 650);
            var type = LeaveTests.AbsenceType(_host, "N1");
            var adapter = _host.Resolve<ILeaveBusinessAdapter>();
            adapter.Insert(new LeaveApiDTO { EmployeeId = 651, AbsenceTypeId = type, BeginDate = new DateTime(2031, 3, 3), BackToWorkDate = new DateTime(2031, 3, 5) });

            Assert.Equal("N1 leave", adapter.GetSchedulerDataWithoutOrganizationManLicense(650).Single().AbsenceTypeName);
        }

        [Fact]
        public void The_leave_pages_absence_info_shows_the_fields_its_stored_settings_show()
        {
            HostFixture.Employee(652, "Reader", null);
            var adapter = _host.Resolve<ILeaveBusinessAdapter>();
            Assert.False(adapter.GetB2EViewData(652).B2EAbsenceInfo.DateToEarnAbsenceVisible);

            // Only keys present in the JSON are switched on, so AskedButNotUsedDaysVisible stays
            // false because the setting leaves it out.
            HostFixture.Save(new ObreVio.Objects.Domain.SettingsDTO { Name = "Absence.AbsenceInfoTab", Value = "{\"DateToEarnAbsenceVisible\":true}" });
            var info = adapter.GetB2EViewData(652).B2EAbsenceInfo;

            Assert.True(info.DateToEarnAbsenceVisible);
            Assert.False(info.AskedButNotUsedDaysVisible);
        }
    }
}
