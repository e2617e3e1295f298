using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.Framework.Resource;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Common;
using Dorlevel.HR.DTO.Common;
using Dorlevel.HR.Lib;
using Dorlevel.HR.Resource;
using ObreVio.Objects.Domain.Organization;
using Ploeh.Hyprlinkr;
using System.Linq.Expressions;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Common
{
	/// <summary>
	/// The int constraint on qualityCode means a non-numeric quality segment matches no route at
	/// all.
	/// </summary>
	[SsoLicenseAuthorize(SsoModule.Personnel)]
	[RoutePrefix("api/v1/qualities/{qualityCode:int}/competences")]
	public class CompetenceController : BaseApiController
	{
		#region Private Readonly Variables

		private readonly ICompetenceBusiness _business;
		private readonly IQualityBusiness _qualityBusiness;

		#endregion Private Readonly Variables

		#region Public Constructors

		public CompetenceController(ICompetenceBusiness business, IQualityBusiness qualityBusiness)
		{
			_business = business;
			_qualityBusiness = qualityBusiness;
		}

		#endregion Public Constructors

		#region Public Methods

		/// <param name="qualityCode">Quality code</param>
		/// <param name="code">Competence code</param>
		/// <response code="200">Request success</response>
		/// <response code="404">Not found if a record does not exist</response>
		/// <response code="400">Bad request if given input values are not valid</response>
		/// <response code="401">Unauthorized</response>
		[Route("{code:int}", Name = "GetCompetenceByCode")]
		[ResponseType(typeof(CompetenceDTO))]
		public IHttpActionResult Get(int qualityCode, int code)
		{
			var filterDto = FilterDtoQueryBuilder.Build(Request, new[] { "qualityCode", "code" });
			if (filterDto.HasError())
			{
				return Content(HttpStatusCode.BadRequest, filterDto.ValidationErrors);
			}
			// The quality is checked before the competence. A missing quality gets a 404 with a
			// message, while a missing competence under an existing quality gets a bare 404.
			if (!_qualityBusiness.IsExists(qualityCode))
			{
				return Content(HttpStatusCode.NotFound, string.Format("Quality#{0} not found.", qualityCode));
			}

			var competence = _business.GetByQuality(qualityCode, code, filterDto.GetExpandableFilter());
			return competence.NotAssigned() ? NotFound() : Ok(filterDto.HasFields() ? competence.InjectFrom<CompetenceDTO>(competence, filterDto.Filter.Fields) : competence);
		}

		/// <param name="qualityCode">Quality code</param>
		/// <response code="200">Request success</response>
		/// <response code="400">Bad request if given input values are not valid</response>
		/// <response code="401">Unauthorized</response>
		[Route("")]
		[ResponseType(typeof(PagedResult<CompetenceDTO>))]
		public IHttpActionResult Get(int qualityCode)
		{
			var filterDto = FilterDtoQueryBuilder.Build(Request, new[] { "qualityCode" });
			if (filterDto.HasError())
			{
				return Content(HttpStatusCode.BadRequest, filterDto.ValidationErrors);
			}
			if (!_qualityBusiness.IsExists(qualityCode))
			{
				return Content(HttpStatusCode.NotFound, string.Format("Quality#{0} not found.", qualityCode));
			}
			// The quality filter is always applied. With no client criteria it becomes the whole
			// criteria; otherwise it is ANDed on, so client filters can never return competences
			// of another quality.
			if (filterDto.Filter.Criteria.NotAssigned())
			{
				filterDto.Filter.Criteria = new NCriteria("QualityCode", NCrType.Eq, qualityCode);
			}
			else
			{
				filterDto.Filter.Criteria &= (new NCriteria("QualityCode", NCrType.Eq, qualityCode));
			}
			var page = _business.GetPageOf(filterDto.Filter);
			var pagedResult = FilterDtoQueryBuilder.GetPagedResult(filterDto, page);
			return Ok(pagedResult);
		}

		/// <param name="qualityCode">Quality code</param>
		/// <response code="201">Created</response>
		/// <response code="400">Bad request if given input values are not valid</response>
		/// <response code="409">Conflict</response>
		/// <response code="401">Unauthorized</response>
		[Route("")]
		public IHttpActionResult Post(int qualityCode, CompetenceDTO competence)
		{
			// The body's QualityCode must equal the route value exactly; unlike Code, there is no
			// exemption for an unset value.
			if (!qualityCode.Equals(competence.QualityCode))
			{
				return BadRequest();
			}
			QualityDTO quality = _qualityBusiness.GetById(qualityCode);
			if (quality.NotAssigned())
			{
				return Content(HttpStatusCode.NotFound, string.Format("Quality#{0} not found.", qualityCode));
			}
			// EndValue must stay strictly below the quality's EvaluationUnit. With a unit of 5,
			// EndValue 4 is accepted and 5 is rejected. BeginValue is not compared here.
			if (competence.EndValue >= quality.EvaluationUnit)
			{
				// The translated message receives BeginValue, shown as 0 when null, and the scale.
				// Any ", ," left in the text is collapsed to ",".
				return Content(HttpStatusCode.BadRequest, string.Format(NLanguageResource.Translate(LangEducation.EducationEvaluationRange), competence.BeginValue ?? 0, quality.EvaluationUnit).Replace(", ,", ","));
			}
			var code = _business.CreateAndGetId(competence);
			// The generated code is written back so the response body and the Location link both
			// carry it.
			competence.Code = code;
			return Created(Url.GetLink<CompetenceController>(a => a.Get(qualityCode, code)), competence);
		}

		/// <param name="qualityCode">Quality code</param>
		/// <param name="code">Competence code</param>
		/// <response code="201">Created</response>
		/// <response code="200">OK</response>
		/// <response code="400">Bad request if given input values are not valid</response>
		/// <response code="409">Conflict</response>
		/// <response code="401">Unauthorized</response>
		[Route("{code:int}")]
		public IHttpActionResult Put(int qualityCode, int code, [FromBody] CompetenceDTO competence)
		{
			if (!qualityCode.Equals(competence.QualityCode))
			{
				return BadRequest();
			}
			// A body Code of 0 counts as unset and is accepted. Any other value must match the
			// route.
			if (competence.Code != 0 && !code.Equals(competence.Code))
			{
				return BadRequest();
			}
			QualityDTO quality = _qualityBusiness.GetById(qualityCode);
			if (quality.NotAssigned())
			{
				return Content(HttpStatusCode.NotFound, string.Format("Quality#{0} not found.", qualityCode));
			}
			if (competence.EndValue >= quality.EvaluationUnit)
			{
				return Content(HttpStatusCode.BadRequest, string.Format(NLanguageResource.Translate(LangEducation.EducationEvaluationRange), competence.BeginValue ?? 0, quality.EvaluationUnit).Replace(", ,", ","));
			}
			// Existence is read before the write to choose between 200 and 201. The link uses the
			// code returned by the business layer.
			var isExists = _business.IsExistsByQuality(qualityCode, code);
			if (isExists)
				competence.Code = code;
			var newCode = _business.CreateOrUpdateAndGetId(competence);
			competence.Code = newCode;
			return isExists ? (IHttpActionResult)Ok() : Created(Url.GetLink<CompetenceController>(a => a.Get(qualityCode, newCode)), competence);
		}

		/// <param name="qualityCode">Quality code</param>
		/// <param name="code">Competence code</param>
		/// <response code="200">OK</response>
		/// <response code="400">Bad request if given input values are not valid</response>
		/// <response code="404">Not found if a record does not exist</response>
		/// <response code="409">Conflict</response>
		/// <response code="401">Unauthorized</response>
		[Route("{code:int}")]
		public IHttpActionResult Patch(int qualityCode, int code, [FromBody] CompetenceDTO competence)
		{
			if (!qualityCode.Equals(competence.QualityCode))
			{
				return BadRequest();
			}
			if (competence.Code != 0 && !code.Equals(competence.Code))
			{
				return BadRequest();
			}
			QualityDTO quality = _qualityBusiness.GetById(qualityCode);
			if (quality.NotAssigned())
			{
				return Content(HttpStatusCode.NotFound, string.Format("Quality#{0} not found.", qualityCode));
			}
			// The range check runs before the existence check, so an out-of-range patch for a
			// missing competence gets 400 rather than 404.
			if (competence.EndValue >= quality.EvaluationUnit)
			{
				return Content(HttpStatusCode.BadRequest, string.Format(NLanguageResource.Translate(LangEducation.EducationEvaluationRange), competence.BeginValue ?? 0, quality.EvaluationUnit).Replace(", ,", ","));
			}
			// PartialUpdate takes only the competence code, so this check is what ties the update
			// to the quality in the route.
			if (!_business.IsExistsByQuality(qualityCode, code))
			{
				return NotFound();
			}
			_business.PartialUpdate(code, competence);
			return Ok();
		}

		/// <summary>
		/// Delete a competence
		/// </summary>
		/// <param name="qualityCode">Quality code</param>
		/// <param name="code">Competence code</param>
		/// <response code="204">No content</response>
		/// <response code="404">Not found if a record does not exist</response>
		/// <response code="400">Bad request if given input values are not valid</response>
		/// <response code="401">Unauthorized</response>
		/// <response code="409">Conflict if the record has references</response>
		[Route("{code:int}")]
		public IHttpActionResult Delete(int qualityCode, int code)
		{
			if (!_qualityBusiness.IsExists(qualityCode))
			{
				return Content(HttpStatusCode.NotFound, string.Format("Quality#{0} not found.", qualityCode));
			}
			// DeleteById also takes only the code. Without this quality-scoped check, a route
			// under any quality could delete the record.
			if (!_business.IsExistsByQuality(qualityCode, code))
			{
				return NotFound();
			}
			_business.DeleteById(code);
			return StatusCode(HttpStatusCode.NoContent);
		}

		#endregion Public Methods
	}
}
