/*
 * Runs the bank and country controllers as plain objects resolved from the shared host fixture.
 * Each gets a hand-built request so that query parsing, field trimming and generated links work
 * without a running server. The helper Controller builds a new controller for every call, using a
 * GET request on the banks URL plus the given path and query. It is the URL, not the HTTP method,
 * that these tests vary between actions.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Results;
using System.Web.Http.Routing;
using HR.Rest.Core.Models.Common;
using HR.Rest.WebApi;
using HR.Rest.WebApi.Controllers.v1.Common;
using ObreVio.Objects.Domain.Common;
using Xunit;

namespace HRRest.Tests
{
    /// <summary>
    /// The list/get/post/put/patch/delete contract that every resource shares, on banks: the
    /// controller comes from the host's own container (past the licence check) and works on the
    /// host's database.
    /// </summary>
    public class BankResourceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _host;

        public BankResourceTests(HostFixture host)
        {
            _host = host;
        }

        private BankController Controller(string pathAndQuery)
        {
            // A fresh controller per call keeps each action reading only the request set up for
            // it.
            var controller = _host.Resolve<BankController>();
            var request = new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1:9000/api/v1/banks" + pathAndQuery);
            controller.Request = request;
            controller.RequestContext = new HttpRequestContext { Configuration = _host.Configuration, Url = new UrlHelper(request) };
            return controller;
        }

        [Fact]
        public void Banks_are_created_listed_read_replaced_patched_and_deleted()
        {
            var created = Assert.IsType<CreatedNegotiatedContentResult<BankDTO>>(Controller("").Post(new BankDTO { Code = "B1", Name = "Central" }));
            Assert.Equal("http://127.0.0.1:9000/api/v1/banks/B1", created.Location.ToString());
            Controller("").Post(new BankDTO { Code = "B2", Name = "Harbour" });
            Controller("").Post(new BankDTO { Code = "B3", Name = "Avenue" });

            // Only B2 and B3 have a code greater than B1. Sorted by name descending, Harbour comes
            // before Avenue, so the page of two is B2, B3. The next link carries offset 2 and
            // writes the sort key as Name.
            var page = Assert.IsType<OkNegotiatedContentResult<PagedResult<BankDTO>>>(Controller("?limit=2&desc=name&q=code gt B1").Get()).Content;
            Assert.Equal(new[] { "B2", "B3" }, page.Items.Select(b => b.Code));
            Assert.Equal("http://127.0.0.1:9000/api/v1/banks?offset=2&limit=2&desc=Name", page.Next.Href);

            // fields=Name trims the result to that field, so Code comes back null.
            var one = Assert.IsType<OkNegotiatedContentResult<BankDTO>>(Controller("/B2?fields=Name").Get("B2")).Content;
            Assert.Equal("Harbour", one.Name);
            Assert.Null(one.Code);
            Assert.IsType<NotFoundResult>(Controller("/B9").Get("B9"));

            // Put on an absent code creates the record (201) and on an existing one replaces it
            // (200). A body code that differs from the route is a bad request, and the name stays
            // "Renamed".
            Assert.IsType<CreatedNegotiatedContentResult<BankDTO>>(Controller("/B4").Put("B4", new BankDTO { Code = "B4", Name = "New" }));
            Assert.IsType<OkResult>(Controller("/B4").Put("B4", new BankDTO { Code = "B4", Name = "Renamed" }));
            Assert.IsType<BadRequestResult>(Controller("/B4").Put("B4", new BankDTO { Code = "B5", Name = "Other" }));
            Assert.Equal("Renamed", ((OkNegotiatedContentResult<BankDTO>)Controller("/B4").Get("B4")).Content.Name);

            Assert.IsType<NotFoundResult>(Controller("/B9").Patch("B9", new BankDTO { Name = "X" }));
            Assert.IsType<OkResult>(Controller("/B3").Patch("B3", new BankDTO { Name = "Boulevard" }));
            Assert.Equal("Boulevard", ((OkNegotiatedContentResult<BankDTO>)Controller("/B3").Get("B3")).Content.Name);

            // Delete answers 204 the first time and 404 once the record is gone.
            Assert.Equal(HttpStatusCode.NoContent, Assert.IsType<StatusCodeResult>(Controller("/B3").Delete("B3")).StatusCode);
            Assert.IsType<NotFoundResult>(Controller("/B3").Delete("B3"));
        }

        [Fact]
        public void A_put_without_a_body_code_replaces_the_record_of_the_route()
        {
            var countries = _host.Resolve<HR.Rest.WebApi.Controllers.v1.Geographical.CountryController>();
            var request = new HttpRequestMessage(HttpMethod.Put, "http://127.0.0.1:9000/api/v1/countries/90");
            countries.Request = request;
            countries.RequestContext = new HttpRequestContext { Configuration = _host.Configuration, Url = new UrlHelper(request) };
            countries.Post(new ObreVio.Objects.Domain.Geographical.CountryDTO { Code = 90, Name = "Turkiye" });

            // Here a body Code of 0 counts as no code, so the route's 90 decides which record is
            // replaced.
            Assert.IsType<OkResult>(countries.Put(90, new ObreVio.Objects.Domain.Geographical.CountryDTO { Code = 0, Name = "Turkey" }));
            Assert.Equal("Turkey", Assert.IsType<OkNegotiatedContentResult<ObreVio.Objects.Domain.Geographical.CountryDTO>>(countries.Get(90)).Content.Name);
        }

        [Fact]
        public void A_bad_query_is_answered_with_its_errors()
        {
            // limit=ten is not a number, so Get answers 400 with the list of query errors instead
            // of a page.
            var result = Controller("?limit=ten").Get();

            Assert.Equal(HttpStatusCode.BadRequest, Assert.IsAssignableFrom<NegotiatedContentResult<System.Collections.Generic.IList<HR.Rest.Core.Exceptions.QueryStringError>>>(result).StatusCode);
        }
    }
}
