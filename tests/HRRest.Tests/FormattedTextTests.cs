/*
 * Checks that query error messages from a controller are formatted in the current language,
 * switching between English and Turkish through the language context. The test saves the current
 * culture first and restores it in a finally block, because that context outlives the test.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Results;
using Dorlevel.Framework.Resource;
using HR.Rest.Core.Exceptions;
using HR.Rest.WebApi.Controllers.v1.Employee;
using Xunit;

namespace HRRest.Tests
{
    /// <summary>
    /// A text the API formats with values shows them in the language set: the legacy query parser's
    /// unknown key and limit errors, from a controller of the host's own container.
    /// </summary>
    public class FormattedTextTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _host;

        public FormattedTextTests(HostFixture host)
        {
            _host = host;
        }

        private IEnumerable<string> Errors(string language)
        {
            // The language is set before the controller runs, because the messages are formatted
            // while Get builds its result.
            NLanguageResourceManager.GetLanguageContext().SetCurrentLanguage(language);
            var controller = _host.Resolve<DocumentGroupController>();
            // colour is not a known key and 20 is above the maximum of 10. That gives exactly two
            // errors, in that order.
            controller.Request = new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1:9000/api/v1/documentGroup?colour=red&limit=20");
            controller.RequestContext = new HttpRequestContext { Configuration = _host.Configuration };
            var result = Assert.IsType<NegotiatedContentResult<List<QueryStringError>>>(controller.Get());
            Assert.Equal(HttpStatusCode.BadRequest, result.StatusCode);
            return result.Content.Select(e => e.Code + " " + e.Message);
        }

        [Fact]
        public void Query_errors_name_the_bad_key_and_the_maximum_limit()
        {
            var before = NLanguageResourceManager.GetLanguageContext().CurrentCulture;
            try
            {
                Assert.Equal(new[] { "40016 Bad keyword: colour", "40002 Limit maximum: 10" }, Errors("en-US"));
                Assert.Equal(new[] { "40016 Hatalı anahtar: colour", "40002 Limit en çok: 10" }, Errors("tr-TR"));
            }
            finally { NLanguageResourceManager.GetLanguageContext().SetCurrentLanguage(before); }
        }
    }
}
