using HR.Rest.Core.Annotations;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Extensions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Common;
using Dorlevel.HR.DTO.Common;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.UI;
using System;
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.Common
{
    /// <summary>
    /// Every action needs an HR module licence. Banks are keyed by a single string code.
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.HR)]
    [RoutePrefix("api/v1/banks")]
    public class BankController : BaseApiController
    {
        private readonly IBankBusiness _business;

        public BankController(IBankBusiness business)
        {
            _business = business;
        }

        /// <summary>
        /// Gets a specific bank with the given key
        /// </summary>
        /// <param name="code">The key of the bank</param>
        /// <returns>Bank</returns>
        [Route("{code}", Name = "GetBankByCode")]
        [ResponseType(typeof(BankDTO))]
        public IHttpActionResult Get(string code)
        {
            /*
              Sample query: /api/v1/banks/01?fields[]=Code&fields[]=Description&fields[]=Code&expand[]=syGSM
             */
            var query = FilterDtoQueryBuilder.Build(Request, "code");

            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            // The expandable filter controls which related data is loaded with the bank.
            var result = _business.GetById(code, query.GetExpandableFilter());

            // When fields were requested, only those are copied into the returned object.
            // Otherwise the full DTO is sent.
            return result.NotAssigned() ? (IHttpActionResult)NotFound() : Ok(query.HasFields()
                ? result.InjectFrom<BankDTO>(result, query.Filter.Fields)
                : result);
        }

        /// <summary>
        /// Gets a list of banks
        /// </summary>
        /// <returns>Bank List</returns>
        [ResponseType(typeof(PagedResult<BankDTO>))]
        [Route("")]
        public IHttpActionResult Get()
        {
            /*
              Sample query: /api/v1/banks?filter[limit]=20&filter[order]=Code, Description&filter[fields]=Code,Description,Code&filter[where][and][0][Code][like]=*Blue*&filter[where][and][1][Code][eq]=01&filter[offset]=20
             */
            var query = FilterDtoQueryBuilder.Build(Request);

            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            IPagedResult<BankDTO> result = _business.GetPageOf(query.Filter);

            var pagedResult = FilterDtoQueryBuilder.GetPagedResult(query, result);

            return Ok(pagedResult);
        }

        /// <summary>
        /// Creates a new Bank
        /// </summary>
        /// <param name="bank">The fields of a bank, which to be created</param>
        /// <returns>Bank</returns>
        [Route("")]
        public IHttpActionResult Post(BankDTO bank)
        {
            // Location uses the code returned by the business layer. The body is echoed as sent,
            // so its Code may not match that code.
            string code = _business.CreateAndGetId(bank);

            return Created(Url.GetLink<BankController>(a => a.Get(code)), bank);
        }

        /// <summary>
        /// Create or updates a bank identified with the provided key
        /// </summary>
        /// <param name="code">The key of the bank</param>
        /// <param name="bank">The fields of a bank, which to be created or replaced</param>
        /// <returns></returns>
        [Route("{code}")]
        public IHttpActionResult Put(string code, [FromBody] BankDTO bank)
        {
            // An empty body code is accepted and the route code is used. Only a different,
            // non-empty code is refused.
            if (!string.IsNullOrEmpty(bank.Code) && !code.Equals(bank.Code))
                return BadRequest();

            bank.Code = code;

            // Checked before the write, so a new bank can be told apart and answered with 201.
            bool isExists = _business.IsExists(code);
            // The returned id is ignored. Location always uses the route code.
            _business.CreateOrUpdateAndGetId(bank);

            return !isExists 
                ? Created(Url.GetLink<BankController>(a => a.Get(code)), bank) 
                : (IHttpActionResult)Ok();
        }

        /// <summary>
        /// Partially update the properties of a bank identified with the provided key
        /// </summary>
        /// <param name="code">The key of the bank</param>
        /// <param name="bank">The fields of a bank, which to be updated</param>
        /// <returns></returns>
        /// <exception cref="ValidationException">Throws when the given provided values is/are not valid</exception>
        [Route("{code}")]
        public IHttpActionResult Patch(string code, [FromBody] BankDTO bank)
        {
            // Same code rule as in Put: an empty body code is allowed.
            if (!string.IsNullOrEmpty(bank.Code) && !code.Equals(bank.Code))
                return BadRequest();

            // Partial update never creates a bank. A missing bank gives 404.
            if (!_business.IsExists(code))
                return NotFound();

            _business.PartialUpdate(code, bank);

            return Ok();
        }

        /// <summary>
        /// Deletes an Bank by the given key
        /// </summary>
        /// <param name="code">The key of the instance</param>
        [Route("{code}")]
        public IHttpActionResult Delete(string code)
        {
            // A missing bank gives 404 rather than 204.
            if (!_business.IsExists(code))
                return NotFound();

            _business.DeleteById(code);

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
