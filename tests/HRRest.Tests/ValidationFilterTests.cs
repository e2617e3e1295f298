/*
 * Runs ValidationFilterAttribute.OnActionExecuting on a hand-built HttpActionContext whose only
 * action argument is "mainRegion". If the filter sets context.Response, the action is stopped with
 * status 400 and an ApiResponse whose Error lists every failing field by its path. A null Response
 * means the action goes on.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Controllers;
using Dorlevel.HR.DTO.Organization;
using HR.Rest.Core.Models.Common;
using HR.Rest.WebApi.Filters;
using ObreVio.Objects.Domain.Common;
using Xunit;

namespace HRRest.Tests
{
    public class ValidationFilterTests
    {
        private static HttpActionContext Context(object argument)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, "http://127.0.0.1:9000/api/v1/main_regions");
            request.SetConfiguration(new HttpConfiguration());
            var context = new HttpActionContext { ControllerContext = new HttpControllerContext { Request = request } };
            // The filter finds the argument under its parameter name, so the key must match.
            context.ActionArguments["mainRegion"] = argument;
            return context;
        }

        [Fact]
        public void An_argument_that_breaks_its_rules_is_answered_with_400_and_the_fields()
        {
            // A nine-character Code and a language entry with no RecordId both fail. The nested
            // failure is reported with its index path, "Languages[0].RecordId".
            var context = Context(new MainRegionDTO
            {
                Code = "123456789",
                Languages = new List<MultiLanguageDTO> { new MultiLanguageDTO { Description = "x" } }
            });

            new ValidationFilterAttribute().OnActionExecuting(context);

            Assert.Equal(HttpStatusCode.BadRequest, context.Response.StatusCode);
            var error = ((ApiResponse)((ObjectContent)context.Response.Content).Value).Error;
            Assert.Contains(error.ValidationErrors, e => e.Field == "Code");
            Assert.Contains(error.ValidationErrors, e => e.Field == "Languages[0].RecordId");
        }

        [Fact]
        public void A_valid_argument_goes_on_to_the_action()
        {
            // With a short Code, a Name and no Languages, every rule holds, so no response is set.
            var context = Context(new MainRegionDTO { Code = "01", Name = "Marmara" });

            new ValidationFilterAttribute().OnActionExecuting(context);

            Assert.Null(context.Response);
        }
    }
}
