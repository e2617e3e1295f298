/*
 * Tests the employee resource through EmployeeController and the related identity and
 * position-history controllers. Positions and team rows are seeded directly through NPersister.
 * Content<T> is the helper the other test classes here use to pull a result's Content. The tests
 * cover creation with a Location header, search by name text, moving to a new position and its
 * history, and the supervisor tree under the signed-in employee. They also cover the profile photo
 * and the id 0 routes that stand for the signed-in employee.
 */
using System;
using System.Linq;
using System.Threading;
using System.Web.Http;
using System.Web.Http.Results;
using Dorlevel.Framework.Persister;
using Dorlevel.HR.DTO.Employee;
using HR.Rest.Core.Models.Common;
using HR.Rest.WebApi.Controllers.v1.Employee;
using HRRest.Tests;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Domain.Organization;
using ObreVio.Objects.UI;
using Xunit;

namespace HREmployee.Tests
{
    /// <summary>The employee resource: create, read, search, rename and move, photo, the signed-in employee's records.</summary>
    public class EmployeeTests : IClassFixture<HostFixture>
    {
        /// <summary>
        /// Host shared by every test in the class through the xUnit class fixture.
        /// </summary>
        private readonly HostFixture _host;

        public EmployeeTests(HostFixture host)
        {
            _host = host;
        }

        /// <summary>
        /// Reads the public Content property by reflection, so it works for any result type
        /// carrying one whatever its generic argument; a result type without Content makes GetValue
        /// throw a NullReferenceException, and a wrong T fails the cast.
        /// </summary>
        internal static T Content<T>(IHttpActionResult result)
        {
            return (T)result.GetType().GetProperty("Content").GetValue(result);
        }

        [Fact]
        public void An_employee_is_created_read_searched_and_moved_to_another_position()
        {
            SignedIn.Controller<EmployeeController>(_host, "employees");
            using (var persister = new NPersister())
            {
                // Positions P1 and P2 are stored directly so that creating and moving the employee
                // can refer to them by code.
                persister.Session.SaveOrUpdate(new PositionDTO { Code = "P1", Name = "Clerk" });
                persister.Session.SaveOrUpdate(new PositionDTO { Code = "P2", Name = "Chief Clerk" });
                persister.Commit();
                persister.Session.Clear();
            }

            var body = new EmployeeRootDTO { Employee = new EmployeeCustomSearchDTO { Name = "Deniz", Surname = "Yilmaz", PositionCode = "P1" } };
            var created = Assert.IsType<CreatedNegotiatedContentResult<EmployeeRootDTO>>(SignedIn.Controller<EmployeeController>(_host, "employees").Post(body));
            var id = created.Content.EmployeeId;
            // The Location is the host address, the versioned API route and the new id.
            Assert.Equal("http://127.0.0.1:9000/api/v1/employees/" + id, created.Location.ToString());

            var root = (EmployeeRootDTO)Content<object>(SignedIn.Controller<EmployeeController>(_host, "employees/" + id).Get(id));
            Assert.Equal("Deniz Yilmaz", root.Employee.FullName);
            Assert.Equal("Clerk", root.Employee.Position.Name);
            Assert.IsType<NotFoundResult>(SignedIn.Controller<EmployeeController>(_host, "employees/9999").Get(9999));

            // The search text "Deniz Y" spans the name and the start of the surname and must match
            // only the new employee.
            var found = Content<PagedResult<EmployeeApiDTO>>(SignedIn.Controller<EmployeeController>(_host, "employees/Deniz Y").Get("Deniz Y"));
            Assert.Equal(new[] { id }, found.Items.Select(e => e.EmployeeId));

            body.Employee.PositionCode = "P2";
            // A PUT carrying only PositionCode moves the employee; the history then lists P2
            // before P1, newest first.
            Assert.IsType<OkResult>(SignedIn.Controller<EmployeeController>(_host, "employees/" + id).Put(id, new EmployeeRootDTO { EmployeeId = id, Employee = new EmployeeCustomSearchDTO { PositionCode = "P2" } }));
            var history = Content<PagedResult<EmployeePositionHistoryDTO>>(SignedIn.Controller<EmployeePositionHistoryController>(_host, "employees/" + id + "/position_history").Get(id));
            Assert.Equal(new[] { "P2", "P1" }, history.Items.Select(h => h.Code));
            // GetEmployeePosition reads the current position, which is now P2.
            Assert.Equal("Chief Clerk", ((EmployeePositionDTO)Content<object>(SignedIn.Controller<EmployeeController>(_host, "employees/employee_position/" + id).GetEmployeePosition(id))).Position.Name);
            // The unfiltered list still shows the full name, so the PUT with blank name fields did
            // not clear it.
            Assert.Equal("Deniz Yilmaz", Content<PagedResult<EmployeeApiDTO>>(SignedIn.Controller<EmployeeController>(_host, "employees").Get()).Items.Single(e => e.EmployeeId == id).NameSurname);
        }

        [Fact]
        public void The_signed_in_employee_sees_only_the_team_under_them()
        {
            SignedIn.Controller<EmployeeController>(_host, "employees");
            using (var persister = new NPersister())
            {
                var s = persister.Session;
                // 510 reports to the signed-in employee, 511 and 512 report to 510 (512 inactive),
                // and 521 reports to 520, outside that tree.
                s.SaveOrUpdate(new Dorlevel.HR.Entity.Employee.EmployeeAllEntity { EmployeeId = 510, Name = "Kaan", Surname = "Oz", SupervisorId = SignedIn.EmployeeId, Active = Dorlevel.HR.Entity.YesNoEnum.Yes });
                s.SaveOrUpdate(new Dorlevel.HR.Entity.Employee.EmployeeAllEntity { EmployeeId = 511, Name = "Lale", Surname = "Su", SupervisorId = 510, Active = Dorlevel.HR.Entity.YesNoEnum.Yes });
                s.SaveOrUpdate(new Dorlevel.HR.Entity.Employee.EmployeeAllEntity { EmployeeId = 512, Name = "Mert", Surname = "Ak", SupervisorId = 510, Active = Dorlevel.HR.Entity.YesNoEnum.No });
                s.SaveOrUpdate(new Dorlevel.HR.Entity.Employee.EmployeeAllEntity { EmployeeId = 520, Name = "Nil", Surname = "Us", Active = Dorlevel.HR.Entity.YesNoEnum.Yes });
                s.SaveOrUpdate(new Dorlevel.HR.Entity.Employee.EmployeeAllEntity { EmployeeId = 521, Name = "Oya", Surname = "Ta", SupervisorId = 520, Active = Dorlevel.HR.Entity.YesNoEnum.Yes });
                persister.Commit();
                s.Clear();
            }
            // team(id, text) asks for the members under id, where 0 stands for the signed-in
            // employee, with an optional name filter, and returns the names in result order.
            Func<int, string, string[]> team = (id, text) => Content<PagedResult<EmployeePositionHistoryDTO>>(SignedIn.Controller<EmployeeController>(_host, "employees/myteam_member_employee/" + id).GetMyTeamMember(id, text))
                .Items.Select(e => e.EmployeeNameSurname).ToArray();

            // Under the signed-in employee the list goes two levels deep, giving 510 and its
            // active report 511, while inactive 512 is left out.
            Assert.Equal(new[] { "Kaan Oz", "Lale Su" }, team(0, null));
            Assert.Equal(new[] { "Lale Su" }, team(510, null));
            // "kaa" matches "Kaan" although the case differs.
            Assert.Equal(new[] { "Kaan Oz" }, team(0, "kaa"));
            // 520 is outside the signed-in employee's tree, so nothing is returned even though 521
            // reports to it.
            Assert.Empty(team(520, null));
        }

        [Fact]
        public void The_signed_in_employee_uploads_a_photo_and_reads_records_through_id_0()
        {
            var image = new byte[] { 137, 80, 78, 71, 1, 2, 3 };
            // The photo is sent as Base64 text and must come back as the same raw bytes.
            Assert.IsType<OkResult>(SignedIn.Controller<EmployeeController>(_host, "employees/b2e_photo").Post(new EmployeeProfilePhotoDTO { ProfilePhoto = Convert.ToBase64String(image) }));
            // ExecuteAsync runs the action result to get the HTTP response, so its body bytes and
            // content type can be checked.
            var response = SignedIn.Controller<EmployeeController>(_host, "employees/500/photo").GetProfilePhoto(SignedIn.EmployeeId).ExecuteAsync(CancellationToken.None).Result;
            Assert.Equal(image, response.Content.ReadAsByteArrayAsync().Result);
            Assert.Equal("image/png", response.Content.Headers.ContentType.MediaType);
            Assert.IsType<NotFoundResult>(SignedIn.Controller<EmployeeController>(_host, "employees/9998/photo").GetProfilePhoto(9998));

            // Id 0 in both route and argument targets the signed-in employee; the read below
            // returns SignedIn.EmployeeId.
            Assert.IsType<OkResult>(SignedIn.Controller<EmployeeIdentityController>(_host, "employees/0/identity").Patch(0, new EmployeeIdentityDTO { IdentityNo = "10000000146", FathersName = "Ali" }));
            var identity = (EmployeeIdentityDTO)Content<object>(SignedIn.Controller<EmployeeIdentityController>(_host, "employees/0/identity").Get(0));
            Assert.Equal(SignedIn.EmployeeId, identity.EmployeeId);
            Assert.Equal("Ali", identity.FathersName);
            // A body naming another employee (7) under id 0 is answered with BadRequest.
            Assert.IsType<BadRequestResult>(SignedIn.Controller<EmployeeIdentityController>(_host, "employees/0/identity").Patch(0, new EmployeeIdentityDTO { EmployeeId = 7 }));

            // The profile card combines the employee's full name with the photo uploaded above,
            // returned as Base64.
            var card = (EmployeeProfileCardDTO)Content<object>(SignedIn.Controller<EmployeeController>(_host, "employees/employee_profile_card").GetEmployeeProfileCard());
            Assert.Equal("Selin Acar", card.FullName);
            Assert.Equal(Convert.ToBase64String(image), card.Photo);
        }
    }
}
