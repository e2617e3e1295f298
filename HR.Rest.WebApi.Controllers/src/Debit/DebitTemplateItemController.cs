/*
 * Exposes create, read, update and delete over the items of one debit template, nested under
 * api/v1/debit_templates/{templateCode}/items. Every action confirms the parent template through
 * IDebitTemplateBusiness and, when it is missing, returns 404 with a text message, while item data
 * goes through IDebitTemplateItemBusiness. Writes require the body's DebitTemplateCode to equal
 * the route templateCode, and a non-zero body Code to equal the route code, and reject mismatches
 * with 400 before any lookup. Listing adds a DebitTemplateCode criterion for the parent, and PUT,
 * PATCH and DELETE check the item with IsExistsByTemplate using both route values.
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
using Dorlevel.HR.Lib;

namespace HR.Rest.WebApi.Controllers.v1.Debit
{
    [SsoLicenseAuthorize(SsoModule.Debit)]
    [RoutePrefix("api/v1/debit_templates/{templateCode:int}/items")]
    public class DebitTemplateItemController : BaseApiController
    {
        private readonly IDebitTemplateItemBusiness _business;
        /// <summary>
        /// Used only for the parent's existence checks; every item read and write goes through
        /// _business.
        /// </summary>
        private readonly IDebitTemplateBusiness _templateBusiness;

        public DebitTemplateItemController(IDebitTemplateItemBusiness business, IDebitTemplateBusiness templateBusiness)
        {
            _business = business;
            _templateBusiness = templateBusiness;
        }
        
        [Route("{code:int}", Name = "GetDebitTemplateItemByCode")]
        [ResponseType(typeof(DebitTemplateItemDTO))]
        public IHttpActionResult Get(int templateCode, int code)
        {
            var queryInfo = FilterDtoQueryBuilder.Build(Request, "templateCode", "code");

            if (queryInfo.HasError())
            {
                return Content(HttpStatusCode.BadRequest, queryInfo.ValidationErrors); 
            }

            // The parent is checked after query validation, so a malformed query gets 400 even
            // when the template does not exist.
            if (!_templateBusiness.IsExists(templateCode))
            {
                return Content(HttpStatusCode.NotFound, $"Debit Template#{templateCode} not found."); 
            }
            
            var debitTemplateItem = _business.GetById(code, queryInfo.GetExpandableFilter());

            return debitTemplateItem.NotAssigned()
                ? (IHttpActionResult)NotFound()
                : Ok(queryInfo.HasFields() ? debitTemplateItem.InjectFrom(debitTemplateItem, queryInfo.Filter.Fields) : debitTemplateItem);
        }

        [ResponseType(typeof(PagedResult<DebitTemplateItemDTO>))]
        [Route("")]
        public IHttpActionResult Get(int templateCode)
        {
            var queryInfo = FilterDtoQueryBuilder.Build(Request, "templateCode");

            if (queryInfo.HasError())
            {
                return Content(HttpStatusCode.BadRequest, queryInfo.ValidationErrors); 
            }
            
            if (!_templateBusiness.IsExists(templateCode))
            {
                return Content(HttpStatusCode.NotFound, $"Debit Template#{templateCode} not found."); 
            }

            // The parent criterion is always applied. With no client criteria it becomes the whole
            // criteria, and otherwise it is joined to the client's criteria with the & operator.
            if (queryInfo.Filter.Criteria.NotAssigned()) {
                queryInfo.Filter.Criteria = new Dorlevel.Framework.Core.DataAccess.Criteria.NCriteria("DebitTemplateCode",
                    Dorlevel.Framework.Core.DataAccess.Criteria.NCrType.Equal, templateCode);
            } else {
                queryInfo.Filter.Criteria &= new Dorlevel.Framework.Core.DataAccess.Criteria.NCriteria("DebitTemplateCode",
                    Dorlevel.Framework.Core.DataAccess.Criteria.NCrType.Equal, templateCode);    
            }
            
            var list = _business.GetPageOf(queryInfo.Filter);
            var result = FilterDtoQueryBuilder.GetPagedResult(queryInfo, list);
                
            return Ok(result);
        }
        
        [Route("")]
        public IHttpActionResult Post(int templateCode, DebitTemplateItemDTO debitTemplateItem)
        {
            // The body must name its parent: an item posted to template 3 with DebitTemplateCode 4
            // gets 400, and this check runs before the parent lookup.
            if (!templateCode.Equals(debitTemplateItem.DebitTemplateCode))
            {
                return BadRequest();
            }

            if (!_templateBusiness.IsExists(templateCode))
            {
                return Content(HttpStatusCode.NotFound, $"Debit Template#{templateCode} not found."); 
            }
            
            // The new code is written back so that the 201 body matches the Location link built
            // from templateCode and code.
            var code = _business.CreateAndGetId(debitTemplateItem);
            debitTemplateItem.Code = code;

            return Created(Url.GetLink<DebitTemplateItemController>(a => a.Get(templateCode, code)), debitTemplateItem);
        }

        [Route("{code:int}")]
        public IHttpActionResult Put(int templateCode, int code, [FromBody]DebitTemplateItemDTO debitTemplateItem)
        {
            // Checks run in this order: body parent, then body code, then parent existence. The
            // first one that fails decides the response.
            if (!templateCode.Equals(debitTemplateItem.DebitTemplateCode))
            {
                return BadRequest();
            }
            
            if ((debitTemplateItem.Code != 0) && (!(code.Equals(debitTemplateItem.Code)))) 
            { 
                return BadRequest(); 
            } 

            if (!_templateBusiness.IsExists(templateCode))
            {
                return Content(HttpStatusCode.NotFound, $"Debit Template#{templateCode} not found."); 
            }
            
            // Existence is checked with both route values, not the item code alone, and only a
            // true result forces the route code onto the DTO and leads to 200.
            var exists = _business.IsExistsByTemplate(templateCode, code);
            if (exists)
                debitTemplateItem.Code = code;
            var newCode = _business.CreateOrUpdateAndGetId(debitTemplateItem);
            debitTemplateItem.Code = newCode;

            // A created item's Location link uses newCode from the business layer rather than the
            // route code.
            return exists
                ? (IHttpActionResult)Ok()
                : Created(Url.GetLink<DebitTemplateItemController>(a => a.Get(templateCode, newCode)), debitTemplateItem);
        }

        [Route("{code:int}")]
        public IHttpActionResult Patch(int templateCode, int code, [FromBody]DebitTemplateItemDTO debitTemplateItem)
        {
            // Even a partial body must carry a DebitTemplateCode equal to the route value, so
            // PartialUpdate never receives a DTO naming a different template.
            if (!templateCode.Equals(debitTemplateItem.DebitTemplateCode))
            {
                return BadRequest();
            }
            
            if ((debitTemplateItem.Code != 0) && (!(code.Equals(debitTemplateItem.Code)))) 
            { 
                return BadRequest(); 
            } 
        
            if (!_templateBusiness.IsExists(templateCode))
            {
                return Content(HttpStatusCode.NotFound, $"Debit Template#{templateCode} not found."); 
            }
            
            // PATCH never creates; an item not found under this parent gives a bare 404, unlike
            // the parent's 404, which carries a message.
            if (!_business.IsExistsByTemplate(templateCode, code))
            {
                return NotFound();
            }

            _business.PartialUpdate(code,debitTemplateItem);
            
            return Ok();
        }

        [Route("{code:int}")]
        public IHttpActionResult Delete(int templateCode, int code)
        {
            // Delete reads no body, so only the parent and then the item within it are checked
            // before DeleteById, which takes the item code alone.
            if (!_templateBusiness.IsExists(templateCode))
            {
                return Content(HttpStatusCode.NotFound, $"Debit Template#{templateCode} not found."); 
            }
            
            if (!_business.IsExistsByTemplate(templateCode, code))
            {
                return NotFound();
            }
            
            _business.DeleteById(code);

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
