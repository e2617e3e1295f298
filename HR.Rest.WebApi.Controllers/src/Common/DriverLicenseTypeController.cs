/*
 * Serves a REST resource at api/v1/driver_license_types for driver license types keyed by an
 * integer code. The {code:int} route constraint keeps non-numeric segments off the keyed actions.
 * Each action delegates to the injected business object, and the reads turn the query string into
 * a FilterDtoQuery, rejecting a bad one with 400. A body Code of 0 counts as "not given". After
 * Post and Put, the code returned by the business layer is written back into the DTO before that
 * DTO is echoed.
 */
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Common;
using Dorlevel.HR.DTO.Common;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Common;
using Ploeh.Hyprlinkr;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Common
{
    [RoutePrefix("api/v1/driver_license_types")]
    [SsoLicenseAuthorize(SsoModule.Common)]
    public class DriverLicenseTypeController : BaseApiController
    {
        private readonly IDriverLicenseTypeBusiness _business;

        public DriverLicenseTypeController(IDriverLicenseTypeBusiness business)
        {
            _business = business;
        }

        [Route("{code:int}", Name = "GetDriverLicenseTypeByCode")]
        [ResponseType(typeof(DriverLicenseTypeDTO))]
        public IHttpActionResult Get(int code)
        {
            // The filter treats "code" as the key parameter. If the query names fields, only those
            // fields are injected into the returned DTO.
            FilterDtoQuery fdq = FilterDtoQueryBuilder.Build(Request, "code");

            if (fdq.HasError())
                return Content(HttpStatusCode.BadRequest, fdq.ValidationErrors);            
            
            var dto = _business.GetById(code, fdq.GetExpandableFilter());            

            return dto.NotAssigned() ? NotFound() : Ok(fdq.HasFields() ? dto.InjectFrom<DriverLicenseTypeDTO>(dto, fdq.Filter.Fields) : dto);
        }

        [ResponseType(typeof(PagedResult<DriverLicenseTypeDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            FilterDtoQuery fdq = FilterDtoQueryBuilder.Build(Request);

            if (fdq.HasError())
                return Content(HttpStatusCode.BadRequest, fdq.ValidationErrors);

            // The filter goes unchanged to GetPageOf, and the page comes back wrapped as a
            // PagedResult.
            var pagedData = _business.GetPageOf(fdq.Filter);
            
            return Ok(fdq.GetPagedResult(pagedData));
        }

        [Route("")]
        public IHttpActionResult Post([FromBody]DriverLicenseTypeDTO driverLicenseType)
        {
            // Writing the generated code back means the 201 body and its Location link carry the
            // same new code.
            var code = _business.CreateAndGetId(driverLicenseType);
            driverLicenseType.Code = code;
            return Created(Url.GetLink<DriverLicenseTypeController>(a => a.Get(code)), driverLicenseType);
        }

        [Route("{code:int}")]
        public IHttpActionResult Put(int code, [FromBody]DriverLicenseTypeDTO driverLicenseType)
        {
            // Example: route 5 with body Code 7 gives 400, while body Code 0 or 5 passes.
            if (driverLicenseType.Code != 0 && !code.Equals(driverLicenseType.Code))
                return BadRequest();

            var isExists = _business.IsExists(code);
            // The route code is copied into the DTO only for an existing record. For a new one,
            // the body Code, which is 0 or equal to the route, goes through unchanged.
            if (isExists)
                driverLicenseType.Code = code;
            
            // The DTO takes whatever code the upsert returns. For a created record, the Location
            // link uses newCode, which comes from the business layer rather than from the route.
            var newCode = _business.CreateOrUpdateAndGetId(driverLicenseType);
            driverLicenseType.Code = newCode;
            return isExists ? Ok() : Created(Url.GetLink<DriverLicenseTypeController>(a => a.Get(newCode)), driverLicenseType);
        }

        [Route("{code:int}")]
        public IHttpActionResult Patch(int code, [FromBody]DriverLicenseTypeDTO driverLicenseType)
        {
            // The same Code rule as Put applies. Patch then requires an existing record, answering
            // 404 otherwise, and never creates one.
            if (driverLicenseType.Code != 0 && !code.Equals(driverLicenseType.Code))
                return BadRequest();

            if (!_business.IsExists(code))
                return NotFound();

            _business.PartialUpdate(code, driverLicenseType);

            return Ok();
        }

        [Route("{code:int}")]
        public IHttpActionResult Delete(int code)
        {
            // An unknown code gives 404. After DeleteById, 204 is returned with no body.
            if (!_business.IsExists(code))
                return NotFound();

            _business.DeleteById(code);

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
