/*
 * Serves visa types over HTTP under api/v1/visa_types, keyed by an integer id, and hands each
 * action to the injected IVisaTypeBusiness. Query parse errors from FilterDtoQueryBuilder become
 * 400 responses carrying the validation errors before any lookup runs. Post creates, put creates
 * or updates depending on IsExists, and patch and delete need an existing id or return 404.
 */
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using Dorlevel.HR.Business.Interfaces.Common;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Security;
using Dorlevel.Framework.DTO;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.Lib;
using Dorlevel.Framework.Utils.Extensions;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.Common
{
    [SsoLicenseAuthorize(SsoModule.Hr)]
    [RoutePrefix("api/v1/visa_types")]
    public class VisaTypeController : BaseApiController
    {
        private readonly IVisaTypeBusiness _business;

        public VisaTypeController(IVisaTypeBusiness business)
        {
            _business = business;
        }

        [Route("{id:int}", Name = "GetVisaTypeByCode")]
        [ResponseType(typeof(VisaTypeDTO))]
        public IHttpActionResult Get(int id)
        {
            var query = FilterDtoQueryBuilder.Build(Request, "id");
            if (query.HasError())
            {
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);
            }
            var visaType = _business.GetById(id, query.GetExpandableFilter());
            // A NotAssigned result gives 404; when the query lists fields, the full visa type is
            // replaced by the InjectFrom output built from those fields.
            return visaType.NotAssigned() ? (IHttpActionResult)NotFound() : Ok(query.HasFields() ? visaType.InjectFrom<VisaTypeDTO>(visaType, query.Filter.Fields) : visaType);
        }

        [ResponseType(typeof(HR.Rest.Core.Models.Common.PagedResult<VisaTypeDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            var query = FilterDtoQueryBuilder.Build(Request);
            if (query.HasError())
            {
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);
            }
            var pagedList = _business.GetPageOf(query.Filter);
            return Ok(FilterDtoQueryBuilder.GetPagedResult(query, pagedList));
        }

        [Route("")]
        public IHttpActionResult Post(VisaTypeDTO visaType)
        {
            var id = _business.CreateAndGetId(visaType);
            visaType.Id = id;
            // The id from CreateAndGetId is written back so the 201 body matches the stored key,
            // and the Location link comes from the Get(id) action expression.
            return Created(Url.GetLink<VisaTypeController>(a => a.Get(id)), visaType);
        }

        [Route("{id:int}")]
        public IHttpActionResult Put(int id, [FromBody] VisaTypeDTO visaType)
        {
            // An id of 0 in the body counts as absent, so only a nonzero id that differs from the
            // route is refused with 400.
            if (visaType.Id != 0 && !id.Equals(visaType.Id))
            {
                return BadRequest();
            }

            var isExist = _business.IsExists(id);
            // For an existing id the body takes the route id so the call updates that record; for
            // a new one, the id returned by CreateOrUpdateAndGetId may differ from the route id.
            if (isExist)
                visaType.Id = id;
            var newId = _business.CreateOrUpdateAndGetId(visaType);
            visaType.Id = newId;
            // A new visa type gets 201 with a link to newId and the body; an update of an existing
            // id returns 200 with no content.
            return !isExist ? Created(Url.GetLink<VisaTypeController>(a => a.Get(newId)), visaType) : (IHttpActionResult)Ok();
        }

        [Route("{id:int}")]
        public IHttpActionResult Patch(int id, [FromBody] VisaTypeDTO visaType)
        {
            if (visaType.Id != 0 && !id.Equals(visaType.Id))
            {
                return BadRequest();
            }

            if (!_business.IsExists(id))
            {
                return NotFound();
            }

            _business.PartialUpdate(id, visaType);
            return Ok();
        }

        [Route("{id:int}")]
        public IHttpActionResult Delete(int id)
        {
            if (!_business.IsExists(id))
            {
                return NotFound();
            }

            _business.DeleteById(id);
            // Existence is checked first, so a missing id gives 404 and never reaches DeleteById;
            // a successful delete returns 204 with no body.
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
