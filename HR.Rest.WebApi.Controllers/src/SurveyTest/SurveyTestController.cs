/*
 * Serves survey-test forms over HTTP under api/v1/survey_test. It can fetch a form for a survey
 * test and assignment, save answers, complete the form, and turn an encrypted assignment id into
 * its survey test id. Each action makes one call on the injected survey-test business service.
 */
using System;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.Recruit;
using Dorlevel.HR.DTO.Api.SurveyTest;
using Dorlevel.HR.Lib;
using Dorlevel.HR.Lib.Exception.Custom;
using ObreVio.Objects.Domain.SurveyTest;
using Dorlevel.Framework.DTO.Response;
using Dorlevel.Framework.Diagnostics.Tracing;

namespace HR.Rest.WebApi.Controllers.v1.SurveyTest
{
    [SsoLicenseAuthorize(SsoModule.MOB)]
    [RoutePrefix("api/v1/survey_test")]
    public class SurveyTestController : BaseApiController
    {
        private readonly ISurveyTestBusiness _surveyTestBusiness;

        public SurveyTestController(ISurveyTestBusiness surveyTestBusiness)
        {
            _surveyTestBusiness = surveyTestBusiness;
        }

        [Route("form")]
        [HttpGet]
        [ResponseType(typeof(SurveyTestFormDTO))]
        public IHttpActionResult GetSurveyTestForm(int surveyTestId, int assignmentId)
        {
            // Both ids are simple types, so Web API binds them from the query string.
            var surveyTestForm = _surveyTestBusiness.GetSurveyTestForm(surveyTestId, assignmentId);
            return Ok(surveyTestForm);
        }

        [Route("form/save_answers")]
        [HttpPost]
        public IHttpActionResult SaveSurveyTestAnswers(SurveyTestFormDTO surveyTestForm)
        {
            _surveyTestBusiness.SaveSurveyTestAnswers(surveyTestForm);
            return Ok();
        }

        [Route("form/complete")]
        [HttpPost]
        [ResponseType(typeof(string))]
        public IHttpActionResult CompleteSurveyTest(SurveyTestFormDTO surveyTestForm)
        {
            try
            {
                // A missing employee email does not fail the request. The exception goes to
                // LogExceptionToElmah and its message is returned with status 200, so clients get
                // either that string or an empty 200. Other exceptions are not caught.
                _surveyTestBusiness.CompleteSurveyTest(surveyTestForm);
            }
            catch (ApiEmployeeEmailNotDefinedException ex)
            {
                ex.LogExceptionToElmah();
                return Ok(ex.Message);
            }

            return Ok();
        }

        [Route("get_surveytestid")]
        [HttpGet]
        [ResponseType(typeof(int))]
        public IHttpActionResult GetSurveyTestIdFromAssignmentId(string sid)
        {
            // sid is decoded with Encryption.GetAes, and the result must convert to an int, or
            // Convert.ToInt32 throws before the business call.
            var assignmentId = Encryption.GetAes(sid);
            var surveyTestId = _surveyTestBusiness.GetSurveyTestIdFromAssignmentId(Convert.ToInt32(assignmentId));
            return Ok(surveyTestId);
        }
    }
}
