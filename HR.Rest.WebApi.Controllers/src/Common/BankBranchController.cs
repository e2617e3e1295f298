using HR.Rest.Core.Annotations;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Extensions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Core.DataAccess.Criteria;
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
    /// Every action needs an HR module licence. Routes nest under the bank code, so each branch is
    /// keyed by bank code and branch code together.
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.HR)]
    [RoutePrefix("api/v1/banks/{bankCode}/branches")]
    public class BankBranchController : BaseApiController
    {
        private readonly IBankBranchBusiness _business;

        public BankBranchController(IBankBranchBusiness business)
        {
            _business = business;
        }

        /// <summary>
        /// Gets a specific bank branch of a bank with related code
        /// </summary>
        /// <param name="bankCode">The code of the bank</param>
        /// <param name="code">The code of the branch</param>
        /// <returns>Bank Branch</returns>
        [Route("{code}", Name = "GetBankBranchByCode")]
        [ResponseType(typeof(BankBranchDTO))]
        public IHttpActionResult Get(string bankCode, string code)
        {
            /*
              Sample query: /api/v1/banks/{bankCode}/branches/1001?fields[]=BankCode&fields[]=Description&fields[]=Code&expand[]=syGSM
             */
            var query = FilterDtoQueryBuilder.Build(Request, "bankCode", "code");

            // Query validation errors go back as 400 with the error list, and the business layer
            // is not called.
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            // The route values form the composite key. The expandable filter picks which related
            // data is loaded with the branch.
            var result = _business.GetById(new BankBranchKey { Code = code, BankCode = bankCode }, query.GetExpandableFilter());

            // When fields were requested, only those fields are copied into the response object.
            // Otherwise the whole DTO is returned.
            return result.NotAssigned() ? (IHttpActionResult)NotFound() : Ok(query.HasFields()
                ? result.InjectFrom<BankBranchDTO>(result, query.Filter.Fields)
                : result);
        }

        /// <summary>
        /// Gets a list of bank branches of a bank with related code
        /// </summary>
        /// <param name="bankCode">The code of the bank</param>
        /// <returns>Bank Branch List</returns>
        [ResponseType(typeof(PagedResult<BankBranchDTO>))]
        [Route("")]
        public IHttpActionResult Get(string bankCode)
        {
            /*
              Sample query: /api/v1/banks/{bankCode}/branches?filter[limit]=20&filter[order]=Code, Description&filter[fields]=BankCode,Description,Code&filter[where][and][0][Code][like]=*Blue*&filter[where][and][1][BankCode][eq]=01&filter[offset]=20
             */
            var query = FilterDtoQueryBuilder.Build(Request, "bankCode");

            // The route value "bankCode" is handed to the builder, presumably so it is not checked
            // as a filter parameter.
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            // Sets the provided bank code filter
            if (query.Filter.Criteria.NotAssigned())
                query.Filter.Criteria = new NCriteria("BankCode", NCrType.Eq, bankCode);
            else
                query.Filter.Criteria &= new NCriteria("BankCode", NCrType.Eq, bankCode);

            // At this point the criteria always include BankCode equal to the route value. A
            // client filter on another bank therefore ANDs to an empty page and cannot widen the
            // result.
            IPagedResult<BankBranchDTO> result = _business.GetPageOf(query.Filter);

            var pagedResult = FilterDtoQueryBuilder.GetPagedResult(query, result);

            return Ok(pagedResult);
        }

        /// <summary>
        /// Creates a new Bank Branch
        /// </summary>
        /// <param name="bankCode">The code of the bank</param>
        /// <param name="bankBranch">The fields of a bank branch, which to be created</param>
        /// <returns>Bank Branch</returns>
        [Route("")]
        public IHttpActionResult Post(string bankCode, BankBranchDTO bankBranch)
        {
            // The body must name the same bank as the route. Equals is called on the route value,
            // so a null body BankCode gives 400.
            if (!bankCode.Equals(bankBranch.BankCode))
                return BadRequest();

            // The business layer may assign or normalise the key, so the returned key is copied
            // back into the body before it is echoed.
            BankBranchKey key = _business.CreateAndGetId(bankBranch);
            bankBranch.Code = key.Code;
            bankBranch.BankCode = key.BankCode;
            // The Location header comes from the single-branch Get route, built from the returned
            // key.
            return Created(Url.GetLink<BankBranchController>(a => a.Get(key.BankCode, key.Code)), bankBranch);
        }

        /// <summary>
        /// Create or updates a bank branch identified with the provided key
        /// </summary>
        /// <param name="code">The code of the branch</param>
        /// <param name="bankCode">The code of the bank</param>
        /// <param name="bankBranch">The fields of a bank branch, which to be created or replaced</param>
        /// <returns></returns>
        [Route("{code}")]
        public IHttpActionResult Put(string bankCode, string code, [FromBody] BankBranchDTO bankBranch)
        {
            // The request is refused when the code or the bank code differs from the body.
            if (!code.Equals(bankBranch.Code) || !bankCode.Equals(bankBranch.BankCode))
                return BadRequest();

            // Existence is checked before the write, because afterwards it would always be true.
            // This choice decides between 201 and 200.
            bool isExists = _business.IsExists(new BankBranchKey { Code = code, BankCode = bankCode });
            BankBranchKey key = _business.CreateOrUpdateAndGetId(bankBranch);

            bankBranch.Code = key.Code;
            bankBranch.BankCode = key.BankCode;

            // A new branch gets 201 with its location and body. A replaced branch gets 200 with no
            // body.
            return !isExists 
                ? Created(Url.GetLink<BankBranchController>(a => a.Get(key.BankCode, key.Code)), bankBranch)
                : (IHttpActionResult)Ok();
        }

        /// <summary>
        /// Partially update the properties of a bank branch identified with the provided key
        /// </summary>
        /// <param name="code">The code of the branch</param>
        /// <param name="bankBranch">The fields of a bank branch, which to be updated</param>
        /// <param name="bankCode">The code of the bank</param>
        /// <returns></returns>
        /// <exception cref="ValidationException">Throws when the given provided values is/are not valid</exception>
        [Route("{code}")]
        public IHttpActionResult Patch(string bankCode, string code, [FromBody] BankBranchDTO bankBranch)
        {
            // Same rule as in Put: the request is refused when either key part differs from the body.
            if (!code.Equals(bankBranch.Code) || !bankCode.Equals(bankBranch.BankCode))
                return BadRequest();

            // Partial update only applies to an existing branch. A missing one gives 404 instead
            // of being created.
            if (!_business.IsExists(new BankBranchKey { Code = code, BankCode = bankCode }))
                return NotFound();

            // The route key, not the body, picks the record to update.
            _business.PartialUpdate(new BankBranchKey { Code = code, BankCode = bankCode }, bankBranch);

            return Ok();
        }

        /// <summary>
        /// Deletes an Bank Branch by the given bank code and branch code
        /// </summary>
        /// <param name="code">The code of the instance</param>
        /// <param name="bankCode">The code of the bank</param>
        [Route("{code}")]
        public IHttpActionResult Delete(string bankCode, string code)
        {
            // A missing branch gives 404, so a second delete does not report 204 again.
            if (!_business.IsExists(new BankBranchKey { Code = code, BankCode = bankCode }))
                return NotFound();

            _business.DeleteById(new BankBranchKey { Code = code, BankCode = bankCode });

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
