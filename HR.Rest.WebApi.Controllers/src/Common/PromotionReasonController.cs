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
using Ploeh.Hyprlinkr;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Common
{
	/// <summary>
	/// Every action requires a license for the Personnel module; requests without one never reach
	/// the methods below.
	/// </summary>
	[SsoLicenseAuthorize(SsoModule.Personnel)]
	[RoutePrefix("api/v1/promotion_reasons")]
	public class PromotionReasonController : BaseApiController
	{
		#region Private Readonly Variables

		private readonly IPromotionReasonBusiness _business;

		#endregion Private Readonly Variables

		#region Public Constructors

		public PromotionReasonController(IPromotionReasonBusiness business)
		{
			_business = business;
		}

		#endregion Public Constructors

		#region Public Methods

		/// <summary>
		/// List promotion reason by code
		/// </summary>
		/// <response code="200">Request success</response>
		/// <response code="404">Not found if a record does not exist</response>
		/// <response code="400">Bad request if given input values are not valid</response>
		/// <response code="401">Unauthorized</response>
		[Route("{code}", Name = "GetPromotionReasonByCode")]
		[ResponseType(typeof(PromotionReasonDTO))]
		public IHttpActionResult Get(string code)
		{
			var filterDto = FilterDtoQueryBuilder.Build(Request, new[] { "code" });
			if (filterDto.HasError())
			{
				return Content(HttpStatusCode.BadRequest, filterDto.ValidationErrors);
			}
			var promotionReason = _business.GetById(code, filterDto.GetExpandableFilter());
			// A missing record gives a bare 404. When the query asks for specific fields, only
			// those fields are copied into the response; otherwise the full DTO is returned.
			return promotionReason.NotAssigned() ? NotFound() : Ok(filterDto.HasFields() ? promotionReason.InjectFrom<PromotionReasonDTO>(promotionReason, filterDto.Filter.Fields) : promotionReason);
		}

		/// <summary>
		/// List promotion reasons
		/// </summary>
		/// <response code="200">Request success</response>
		/// <response code="400">Bad request if given input values are not valid</response>
		/// <response code="401">Unauthorized</response>
		[Route("")]
		[ResponseType(typeof(PagedResult<PromotionReasonDTO>))]
		public IHttpActionResult Get()
		{
			var filterDto = FilterDtoQueryBuilder.Build(Request);
			if (filterDto.HasError())
			{
				return Content(HttpStatusCode.BadRequest, filterDto.ValidationErrors);
			}
			var pagedResult = _business.GetPageOf(filterDto.Filter);
			return Ok(FilterDtoQueryBuilder.GetPagedResult(filterDto, pagedResult));
		}

		/// <summary>
		/// Create a new promotion reason
		/// </summary>
		/// <response code="201">Created</response>
		/// <response code="400">Bad request if given input values are not valid</response>
		/// <response code="409">Conflict if the record already exists</response>
		/// <response code="401">Unauthorized</response>
		[Route("")]
		public IHttpActionResult Post(PromotionReasonDTO promotionReason)
		{
			var code = _business.CreateAndGetId(promotionReason);
			// The Location link points to the route named GetPromotionReasonByCode. It uses the
			// code returned by the business layer, not any code sent in the body.
			return Created(Url.GetLink<PromotionReasonController>(a => a.Get(code)), promotionReason);
		}

		/// <summary>
		/// Create or update a new promotion reason
		/// </summary>
		/// <response code="201">Created</response>
		/// <response code="200">OK</response>
		/// <response code="400">Bad request if given input values are not valid</response>
		/// <response code="409">Conflict if the record already exists</response>
		/// <response code="401">Unauthorized</response>
		[Route("{code}")]
		public IHttpActionResult Put(string code, [FromBody] PromotionReasonDTO promotionReason)
		{
			// An empty body code passes this check, but one that differs from the route is
			// rejected. string.Equals is ordinal and case-sensitive, so "ab" and "AB" count as
			// different.
			if (!string.IsNullOrEmpty(promotionReason.Code) && !code.Equals(promotionReason.Code))
			{
				return BadRequest();
			}
			// Existence must be read before the write, because afterwards the record always
			// exists. This value decides between 200 and 201.
			bool isExists = _business.IsExists(code);
			promotionReason.Code = code;
			_business.CreateOrUpdateAndGetId(promotionReason);
			return isExists ? (IHttpActionResult)Ok() : Created(Url.GetLink<PromotionReasonController>(a => a.Get(code)), promotionReason);
		}

		/// <summary>
		/// Update existing promotion reason
		/// </summary>
		/// <response code="200">OK</response>
		/// <response code="400">Bad request if given input values are not valid</response>
		/// <response code="404">Not found if a record does not exist</response>
		/// <response code="401">Unauthorized</response>
		[Route("{code}")]
		public IHttpActionResult Patch(string code, [FromBody] PromotionReasonDTO promotionReason)
		{
			if (!string.IsNullOrEmpty(promotionReason.Code) && !code.Equals(promotionReason.Code))
			{
				return BadRequest();
			}
			// Unlike Put, Patch never creates a record, so an unknown code gives 404.
			if (!_business.IsExists(code))
			{
				return NotFound();
			}
			_business.PartialUpdate(code, promotionReason);
			return Ok();
		}

		/// <summary>
		/// Delete a promotion reason
		/// </summary>
		/// <remarks>
		/// Deletes a promotion reason
		/// </remarks>
		/// <param name="code">Promotion reason code</param>
		/// <response code="204">No content</response>
		/// <response code="400">Bad request if given input values are not valid</response>
		/// <response code="401">Unauthorized</response>
		/// <response code="404">If a record has not found</response>
		/// <response code="409">Conflict if the record has references</response>
		[Route("{code}")]
		public IHttpActionResult Delete(string code)
		{
			// Checking first lets a missing record return 404 instead of whatever DeleteById does
			// with an unknown code.
			if (!_business.IsExists(code))
			{
				return NotFound();
			}
			_business.DeleteById(code);
			return StatusCode(HttpStatusCode.NoContent);
		}

		#endregion Public Methods
	}
}
