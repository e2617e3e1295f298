/*
 * Serves one debit form item by integer id over HTTP GET, for callers that pass the SSO license
 * check on the debit management module. The controller only forwards the id to the injected
 * business object and turns its result into a 200 or 404 response.
 */
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.Api.Debit;
using Dorlevel.HR.DTO.Debit;
using ObreVio.Objects.Domain.Debit;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Debit;

namespace HR.Rest.WebApi.Controllers.v1.Debit
{
    [SsoLicenseAuthorize(SsoModule.B2eDebitManagement)]
    [RoutePrefix("api/v1/debit_form_items")]
    public class DebitFormItemController : BaseApiController
    {
        private readonly IDebitFormItemBusiness _business;

        public DebitFormItemController(IDebitFormItemBusiness business)
        {
            _business = business;
        }


        #region GET Actions
        [Route("{id:int}")]
        [ResponseType(typeof(DebitFormItemDTO))]
        public IHttpActionResult GetById(int id)
        {
            var dto = _business.GetById(id);

            // Any result that Assigned() rejects is answered with 404 rather than a 200 with an
            // empty body.
            if (dto.Assigned())
            {
                return Ok(dto);
            }
            return NotFound();
        }
        #endregion
    }
}
