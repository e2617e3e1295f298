/*
 * Exposes create, read, update and delete over debit templates at api/v1/debit_templates, passing
 * all data work to the injected IDebitTemplateBusiness. Read actions parse the query string with
 * FilterDtoQueryBuilder and return 400 with its validation errors before the business layer is
 * called. Write actions take the template's integer code from the route, and a non-zero Code in
 * the body must match it. PUT creates or updates and answers 200 or 201 based on an existence
 * check made before the write, while PATCH and DELETE answer 404 for unknown codes.
 */
using System;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Debit;
using Dorlevel.HR.DTO.Debit;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Lib;

namespace HR.Rest.WebApi.Controllers.v1.Debit
{
    [SsoLicenseAuthorize(SsoModule.Debit)]
    [RoutePrefix("api/v1/debit_templates")]
    public class DebitTemplateController : BaseApiController
    {
        private readonly IDebitTemplateBusiness _business;

        public DebitTemplateController(IDebitTemplateBusiness business)
        {
            _business = business;
        }
        
        /// <summary>
        /// The route name lets links to this action be generated, and the int constraint keeps
        /// non-numeric segments from reaching it.
        /// </summary>
        [Route("{code:int}", Name = "GetDebitTemplateByCode")]
        [ResponseType(typeof(DebitTemplateDTO))]
        public IHttpActionResult Get(int code)
        {
            var queryInfo = FilterDtoQueryBuilder.Build(Request, new[] { "code" });

            if (queryInfo.HasError())
            {
                return Content(HttpStatusCode.BadRequest, queryInfo.ValidationErrors);
            }
            
            var debitTemplate = _business.GetById(code, queryInfo.GetExpandableFilter());

            // When the query names fields, the template goes through InjectFrom with that field
            // list before it is returned; otherwise the whole DTO is sent.
            return debitTemplate.NotAssigned()
                ? (IHttpActionResult)NotFound()
                : Ok(queryInfo.HasFields() ? debitTemplate.InjectFrom(debitTemplate, queryInfo.Filter.Fields) : debitTemplate);
        }

        [ResponseType(typeof(PagedResult<DebitTemplateDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            var queryInfo = FilterDtoQueryBuilder.Build(Request, new string[0]);

            if (queryInfo.HasError())
            {
                return Content(HttpStatusCode.BadRequest, queryInfo.ValidationErrors); 
            }
            
            // No route values are named here, so the whole parsed filter goes to GetPageOf, and
            // GetPagedResult wraps the page using the same queryInfo.
            var list = _business.GetPageOf(queryInfo.Filter);
            var result = FilterDtoQueryBuilder.GetPagedResult(queryInfo, list);
                
            return Ok(result);
        }
        
        [Route("")]
        public IHttpActionResult Post(DebitTemplateDTO debitTemplate)
        {
            // The business layer assigns the code, and writing it back onto the DTO makes the 201
            // body match the Location link.
            var code = _business.CreateAndGetId(debitTemplate);
            debitTemplate.Code = code;

            return Created(Url.GetLink<DebitTemplateController>(a => a.Get(code)), debitTemplate);
        }

        [Route("{code:int}")]
        public IHttpActionResult Put(int code, [FromBody]DebitTemplateDTO debitTemplate)
        {
            // A zero body Code counts as unset: with route code 5, a body Code of 0 or 5 passes
            // and 7 gives 400.
            if ((debitTemplate.Code != 0) && (!(code.Equals(debitTemplate.Code)))) 
            { 
                return BadRequest(); 
            } 

            // The response status depends on this check, so it runs before the write; the route
            // code is forced onto the DTO only for an existing template.
            var exists = _business.IsExists(code);
            if (exists)
                debitTemplate.Code = code;
            var newCode = _business.CreateOrUpdateAndGetId(debitTemplate);
            debitTemplate.Code = newCode;

            // For a new template the Location link is built from newCode, the value the business
            // layer returned, not from the route code.
            return exists
                ? (IHttpActionResult)Ok()
                : Created(Url.GetLink<DebitTemplateController>(a => a.Get(newCode)), debitTemplate);
        }

        [Route("{code:int}")]
        public IHttpActionResult Patch(int code, [FromBody]DebitTemplateDTO debitTemplate)
        {
            if ((debitTemplate.Code != 0) && (!(code.Equals(debitTemplate.Code)))) 
            { 
                return BadRequest(); 
            } 
        
            // PATCH never creates, so an unknown code gives 404 before PartialUpdate runs.
            if (!_business.IsExists(code))
            {
                return NotFound();
            }

            _business.PartialUpdate(code,debitTemplate);
            
            return Ok();
        }

        [Route("{code:int}")]
        public IHttpActionResult Delete(int code)
        {
            // An unknown code gives 404, and a successful delete answers 204 with no body.
            if (!_business.IsExists(code))
            {
                return NotFound();
            }
            
            _business.DeleteById(code);

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
