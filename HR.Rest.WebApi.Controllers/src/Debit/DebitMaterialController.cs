/*
 * Exposes debit materials over REST, with every action handing storage and lookup to the injected
 * IDebitMaterialBusiness. Read actions build a filter from the request with FilterDtoQueryBuilder,
 * answer 400 with its validation errors if it fails, and pass the filter to the business layer;
 * lists come back wrapped as a paged result. Write actions check that any code in the body agrees
 * with the route code, and use IsExists to choose between 200, 201 and 404. The mine and my_team
 * lists are keyed to the logged-in employee rather than to any request value.
 */
using System;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

using Dorlevel.Framework.Utils.Extensions;

using Dorlevel.HR.Lib;
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.Business.Interfaces.Api.Debit;
using Dorlevel.HR.DTO.Debit;
using ObreVio.Objects.Domain.Debit;

using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Security;

namespace HR.Rest.WebApi.Controllers.v1.Debit
{
    [SsoLicenseAuthorize(SsoModule.Debits)]
    [RoutePrefix("api/v1/debit_materials")]
    public class DebitMaterialController : BaseApiController {
        #region Ctors
        private readonly IDebitMaterialBusiness _business;

        public DebitMaterialController(IDebitMaterialBusiness business)
        {
            _business = business;
        }
        #endregion

        [Route("{code:int}", Name = "GetDebitMaterialByCode")]
        [ResponseType(typeof(DebitMaterialDTO))]
        public IHttpActionResult Get(int code)
        {
            var dtoQry = FilterDtoQueryBuilder.Build(Request, "code");
            if (dtoQry.HasError())
                return Content(HttpStatusCode.BadRequest, dtoQry.ValidationErrors);

            var debitMaterial = _business.GetById(code, dtoQry.GetExpandableFilter());

            // Three outcomes: nothing found gives 404; a fields selection projects the entity onto
            // a DebitMaterialDTO holding only the requested fields; otherwise the entity is
            // returned as loaded.
            return debitMaterial.NotAssigned() ? NotFound()
                 : dtoQry.HasFields() ? Ok(debitMaterial.InjectFrom<DebitMaterialDTO>(debitMaterial,
                                                                                      dtoQry.Filter.Fields))
                 : Ok(debitMaterial);
        }

        [Route("")]
        [ResponseType(typeof(HR.Rest.Core.Models.Common.PagedResult<DebitMaterialDTO>))]
        public IHttpActionResult Get()
        {
            var dtoQry = FilterDtoQueryBuilder.Build(Request);
            if (dtoQry.HasError())
                return Content(HttpStatusCode.BadRequest, dtoQry.ValidationErrors);

            var result = _business.GetPageOf(dtoQry.Filter);
            return Ok(FilterDtoQueryBuilder.GetPagedResult(dtoQry,
                                                           result));
        }

        [Route("")]
        public IHttpActionResult Post(DebitMaterialDTO debitMaterial)
        {
            // The assigned code is written back into the body DTO so the 201 response echoes it
            // and the Location link points at Get(code).
            var code = _business.CreateAndGetId(debitMaterial);
            debitMaterial.Code = code;
            return Created(Url.GetLink<DebitMaterialController>(a => a.Get(code)),
                           debitMaterial);
        }

        [Route("{code:int}")]
        public IHttpActionResult Put(int code, [FromBody] DebitMaterialDTO debitMaterial)
        {
            // A body code of 0 counts as absent; any other value must equal the route code, so PUT
            // /5 with Code 7 gets 400 while Code 0 or 5 goes on.
            if (debitMaterial.Code != 0
             && !code.Equals(debitMaterial.Code))
                return BadRequest();

            // When the record exists, the route code is put on the DTO before
            // CreateOrUpdateAndGetId; otherwise the DTO keeps its body code, and the returned
            // code, not the route code, builds the Location link.
            var isExists = _business.IsExists(code);
            if (isExists)
                debitMaterial.Code = code;
            var newCode = _business.CreateOrUpdateAndGetId(debitMaterial);
            debitMaterial.Code = newCode;

            // An existing record answers 200 with no body; a new one answers 201 with the saved
            // DTO.
            return isExists ? (IHttpActionResult)Ok()
                            : Created(Url.GetLink<DebitMaterialController>(a => a.Get(newCode)),
                                      debitMaterial);
        }

        [Route("{code:int}")]
        public IHttpActionResult Patch(int code, [FromBody] DebitMaterialDTO debitMaterial)
        {
            if (debitMaterial.Code != 0
             && !code.Equals(debitMaterial.Code))
                return BadRequest();

            // Unlike PUT, PATCH never creates: a missing code gives 404 before PartialUpdate is
            // called.
            if (!_business.IsExists(code))
                return NotFound();

            _business.PartialUpdate(code, debitMaterial);
            return Ok();
        }

        [Route("{code:int}")]
        public IHttpActionResult Delete(int code)
        {
            // Existence is checked first so a missing code gives 404; success answers 204 with no
            // body.
            if (!_business.IsExists(code))
                return NotFound();

            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }

        [HttpGet]
        [Route("mine")]
        [ResponseType(typeof(HR.Rest.Core.Models.Common.PagedResult<DebitFormAllDTO>))]
        public IHttpActionResult GetMine()
        {
            var dtoQry = FilterDtoQueryBuilder.Build(Request);
            if (dtoQry.HasError())
                return Content(HttpStatusCode.BadRequest, dtoQry.ValidationErrors);

            // The employee id comes from the authenticated login, not from the request; the query
            // filter only narrows and pages that employee's list.
            var employeeId = AuthInfo.LoginInfo.EmployeeId;
            var result = _business.GetDebitList(employeeId, dtoQry.Filter);

            var pagedResult = FilterDtoQueryBuilder.GetPagedResult(dtoQry, result);
            return Ok(pagedResult);
        }

        [HttpGet]
        [Route("my_team")]
        [ResponseType(typeof(HR.Rest.Core.Models.Common.PagedResult<DebitSubEmployeeFormAllDTO>))]
        public IHttpActionResult GetMyTeam()
        {
            var dtoQry = FilterDtoQueryBuilder.Build(Request);
            if (dtoQry.HasError())
                return Content(HttpStatusCode.BadRequest, dtoQry.ValidationErrors);

            // The same login id is passed as the manager id, and GetTeamDebitList decides which
            // employees form the team.
            var managerEmployeeId = AuthInfo.LoginInfo.EmployeeId;
            var result = _business.GetTeamDebitList(managerEmployeeId, dtoQry.Filter);

            var pagedResult = FilterDtoQueryBuilder.GetPagedResult(dtoQry, result);

            return Ok(pagedResult);
        }
    }
}
