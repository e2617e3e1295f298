/*
 * Exposes the values of one debit material as a nested REST resource under that material's code.
 * Every action first confirms through IDebitMaterialBusiness that the parent material exists,
 * answering 404 with a text message naming it, and only then works with the values through
 * IDebitMaterialValueBusiness. Write actions also require the body's DebitMaterialCode to equal
 * the route's materialCode, and PUT, PATCH and DELETE check that a value exists with
 * IsExistsByMaterial, which takes both codes. The list action adds a DebitMaterialCode equality
 * criterion to whatever filter the client sent.
 */
using System;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.Framework.Utils.Extensions;

using Dorlevel.HR.Lib;
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.Business.Interfaces.Debit;
using Dorlevel.HR.DTO.Debit;

using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.Api.Debit;

namespace HR.Rest.WebApi.Controllers.v1.Debit
{
    [SsoLicenseAuthorize(SsoModule.Debits)]
    [RoutePrefix("api/v1/debit_materials/{materialCode:int}/values")]
    public class DebitMaterialValueController : BaseApiController {
        #region Ctors
        private readonly IDebitMaterialValueBusiness _business;
        /// <summary>
        /// Used only to check that the parent material exists; no material data is read through it.
        /// </summary>
        private readonly IDebitMaterialBusiness      _materialBusiness;

        public DebitMaterialValueController(IDebitMaterialValueBusiness business,
                                            IDebitMaterialBusiness      materialBusiness)
        {
            _business = business;
            _materialBusiness = materialBusiness;
        }
        #endregion

        [Route("{code:int}", Name = "GetDebitMaterialValueByCode")]
        [ResponseType(typeof(DebitMaterialValueDTO))]
        public IHttpActionResult Get(int materialCode, int code)
        {
            var dtoQry = FilterDtoQueryBuilder.Build(Request, "materialCode", 
                                                              "code");
            if (dtoQry.HasError())
                return Content(HttpStatusCode.BadRequest, 
                               dtoQry.ValidationErrors);

            // The parent check runs after query validation, so a bad query gives 400 even when the
            // material is missing.
            if (!_materialBusiness.IsExists(materialCode))
                return Content(HttpStatusCode.NotFound,
                               $"Debit Material#{materialCode} not found.");

            var debitMaterialValue = _business.GetById(code, 
                                                       dtoQry.GetExpandableFilter());
            // Three outcomes: 404 when nothing is found, a field-limited DebitMaterialValueDTO
            // when fields were requested, else the full value as loaded.
            return debitMaterialValue.NotAssigned() ? NotFound()
                 : dtoQry.HasFields() ? Ok(debitMaterialValue.InjectFrom<DebitMaterialValueDTO>(debitMaterialValue,
                                                                                                dtoQry.Filter.Fields))
                 : Ok(debitMaterialValue);
        }

        [Route("")]
        [ResponseType(typeof(HR.Rest.Core.Models.Common.PagedResult<DebitMaterialValueDTO>))]
        public IHttpActionResult Get(int materialCode)
        {
            var dtoQry = FilterDtoQueryBuilder.Build(Request, "materialCode");
            if (dtoQry.HasError())
                return Content(HttpStatusCode.BadRequest, 
                               dtoQry.ValidationErrors);

            if (!_materialBusiness.IsExists(materialCode))
                return Content(HttpStatusCode.NotFound,
                               $"Debit Material#{materialCode} not found.");

            // The parent criterion is assigned when the client sent no criteria and ANDed onto
            // them otherwise; for a client filter X on material 7 the query becomes X and
            // DebitMaterialCode equals 7.
            if (dtoQry.Filter.Criteria.NotAssigned())
                dtoQry.Filter.Criteria = new NCriteria("DebitMaterialCode", 
                                                       NCrType._equal, 
                                                       materialCode);
            else
                dtoQry.Filter.Criteria &= new NCriteria("DebitMaterialCode", 
                                                        NCrType._equal, 
                                                        materialCode);

            var result = _business.GetPageOf(dtoQry.Filter);
            return Ok(FilterDtoQueryBuilder.GetPagedResult(dtoQry, 
                                                           result));
        }

        [Route("")]
        public IHttpActionResult Post(int materialCode, DebitMaterialValueDTO debitMaterialValue)
        {
            // The body must name the same parent as the route; this check comes before the
            // existence check, so a mismatch gives 400 even for an unknown material.
            if (!materialCode.Equals(debitMaterialValue.DebitMaterialCode))
                return BadRequest();

            if (!_materialBusiness.IsExists(materialCode))
                return Content(HttpStatusCode.NotFound,
                               $"Debit Material#{materialCode} not found.");

            // The new code is copied into the DTO so the 201 body and the Location link, built
            // from Get(materialCode, code), both carry it.
            var code = _business.CreateAndGetId(debitMaterialValue);
            debitMaterialValue.Code = code;
            return Created(Url.GetLink<DebitMaterialValueController>(a => a.Get(materialCode, code)),
                           debitMaterialValue);
        }

        [Route("{code:int}")]
        public IHttpActionResult Put(int materialCode, int code, [FromBody] DebitMaterialValueDTO debitMaterialValue)
        {
            if (!materialCode.Equals(debitMaterialValue.DebitMaterialCode))
                return BadRequest();

            // A body code of 0 counts as absent; any other value must equal the route code, so a
            // body Code of 0 or 5 passes on route code 5 while 7 gets 400.
            if (debitMaterialValue.Code != 0
             && !code.Equals(debitMaterialValue.Code))
                return BadRequest();

            if (!_materialBusiness.IsExists(materialCode))
                return Content(HttpStatusCode.NotFound,
                               $"Debit Material#{materialCode} not found.");

            // Existence is looked up by both codes; when found, the route code is put on the DTO
            // before CreateOrUpdateAndGetId, otherwise the returned code builds the Location link
            // of the 201 answer.
            var isExists = _business.IsExistsByMaterial(materialCode, 
                                                        code);
            if (isExists)
                debitMaterialValue.Code = code;
            var newCode = _business.CreateOrUpdateAndGetId(debitMaterialValue);
            debitMaterialValue.Code = newCode;

            // An existing value answers 200 with no body; a new one answers 201 with the saved
            // DTO.
            return isExists ? (IHttpActionResult)Ok()
                            : Created(Url.GetLink<DebitMaterialValueController>(a => a.Get(materialCode, newCode)),
                                      debitMaterialValue);
        }

        [Route("{code:int}")]
        public IHttpActionResult Patch(int materialCode, int code, [FromBody] DebitMaterialValueDTO debitMaterialValue)
        {
            // Even a partial body must carry the route's material code, or the request gets 400.
            if (!materialCode.Equals(debitMaterialValue.DebitMaterialCode))
                return BadRequest();

            if (debitMaterialValue.Code != 0
             && !code.Equals(debitMaterialValue.Code))
                return BadRequest();

            if (!_materialBusiness.IsExists(materialCode))
                return Content(HttpStatusCode.NotFound,
                               $"Debit Material#{materialCode} not found.");

            // PATCH never creates: a value not found under this material gives an empty 404,
            // unlike the 404 with a message for a missing material.
            if (!_business.IsExistsByMaterial(materialCode, code))
                return NotFound();

            _business.PartialUpdate(code, debitMaterialValue);
            return Ok();
        }

        [Route("{code:int}")]
        public IHttpActionResult Delete(int materialCode, int code)
        {
            if (!_materialBusiness.IsExists(materialCode))
                return Content(HttpStatusCode.NotFound,
                               $"Debit Material#{materialCode} not found.");

            // The value must be found under this material before DeleteById, which takes only the
            // value code; success answers 204 with no body.
            if (!_business.IsExistsByMaterial(materialCode, code))
                return NotFound();

            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
