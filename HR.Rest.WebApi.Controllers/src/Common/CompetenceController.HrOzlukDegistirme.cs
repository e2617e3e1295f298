/*
 * Serves create, read, update and delete endpoints for competence records nested under a quality,
 * with the quality code taken from the route. Every action first confirms that the parent quality
 * exists through IQualityBusiness and answers 404 with a message naming the quality if it does
 * not; only then does it call ICompetenceBusiness. Post, Put and Patch also require the body's
 * QualityCode to match the route, and reject an EndValue at or above the quality's EvaluationUnit.
 * Post, and a Put that creates a record, return 201 with a link built from the GetCompetenceByCode
 * route.
 */
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Common;
using Dorlevel.HR.DTO.Common;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Lib;
using Ploeh.Hyprlinkr;
using Dorlevel.HR.Resource;
using Dorlevel.Framework.Resource;

namespace HR.Rest.WebApi.Controllers.v1.Common
{
    /// <summary>
    /// Yetkinlik Kaydi
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.HrOzlukDegistirme)]
    [RoutePrefix("api/v1/qualities/{qualityCode:int}/competences")]
    public class CompetenceController : BaseApiController
    {
        /// <summary>
        /// Competence data goes through _business; _qualityBusiness is used only to confirm the
        /// parent quality and read its EvaluationUnit.
        /// </summary>
        readonly ICompetenceBusiness _business;
        readonly IQualityBusiness _qualityBusiness;

        public CompetenceController(ICompetenceBusiness business, IQualityBusiness qualityBusiness)
        {
            _business = business;
            _qualityBusiness = qualityBusiness;
        }

        /// <summary>
        /// Kodu verilen yetkinlige ait yetkinlik kaydini doner.
        /// </summary>
        [Route("{code:int}", Name = "GetCompetenceByCode")]
        [ResponseType(typeof(CompetenceDTO))]
        public IHttpActionResult Get(int qualityCode, int code)
        {
            // Filter parsing errors end the request with 400 before any lookup runs.
            var query = FilterDtoQueryBuilder.Build(Request, "qualityCode", "code");
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            // The quality is checked before the competence, so a missing parent gives a message
            // naming the quality rather than a bare 404.
            if (!_qualityBusiness.IsExists(qualityCode))
            {
                return Content(HttpStatusCode.NotFound, $"Quality#{qualityCode} not found.");
            }

            var data = _business.GetByQuality(qualityCode, code, query.GetExpandableFilter());
            // A missing record gives 404; when the request names fields, only those are copied
            // into a CompetenceDTO through InjectFrom, otherwise the full DTO is returned.
            var result = data.NotAssigned()
                             ? NotFound()
                             : Ok(query.HasFields() ? data.InjectFrom<CompetenceDTO>(data, query.Filter.Fields) : data);
            return result;
        }

        [Route("")]
        [ResponseType(typeof(PagedResult<CompetenceDTO>))]
        public IHttpActionResult Get(int qualityCode)
        {
            var query = FilterDtoQueryBuilder.Build(Request, "qualityCode");
            if (query.HasError())
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);

            if (!_qualityBusiness.IsExists(qualityCode))
            {
                return Content(HttpStatusCode.NotFound, $"Quality#{qualityCode} not found.");
            }

            // The QualityCode condition is ANDed onto any client criteria, or becomes the only
            // criterion, so a page never holds competences of another quality.
            if (query.Filter.Criteria.NotAssigned())
                query.Filter.Criteria = new NCriteria("QualityCode", NCrType.Equals, qualityCode, false);
            else
                query.Filter.Criteria &= new NCriteria("QualityCode", NCrType.Equals, qualityCode, false);

            var data = _business.GetPageOf(query.Filter);
            var result = FilterDtoQueryBuilder.GetPagedResult(query, data);
            return Ok(result);
        }

        /// <summary>
        /// Yeni yetkinlik kaydi ekler.
        /// </summary>
        [Route("")]
        public IHttpActionResult Post(int qualityCode, CompetenceDTO competence)
        {
            // For example, a POST to qualities/5/competences whose body has QualityCode 6 gets
            // 400.
            if (!qualityCode.Equals(competence.QualityCode))
                return BadRequest();

            var quality = _qualityBusiness.GetById(qualityCode);
            if (quality.NotAssigned())
            {
                return Content(HttpStatusCode.NotFound, $"Quality#{qualityCode} not found.");
            }
            // EndValue must be strictly below EvaluationUnit: with EvaluationUnit 10, EndValue 9
            // passes and 10 fails. The message fills the translated template with BeginValue (0
            // when null) and EvaluationUnit, then collapses ", ," to ",".
            if (competence.EndValue >= quality.EvaluationUnit)
            {
                return Content(HttpStatusCode.BadRequest, string.Format(NLanguageResource.Translate(LangEducation.EducationValidation), competence.BeginValue.GetValueOrDefault(), quality.EvaluationUnit).Replace(", ,", ","));
            }

            // The code assigned by the business layer is written back, so the response body and
            // the Location link both carry it.
            var code = _business.CreateAndGetId(competence);
            competence.Code = code;
            return Created(Url.GetLink<CompetenceController>(a => a.Get(qualityCode, code)), competence);
        }
        
        /// <summary>
        /// Kodu verilen yetkinlige ait yetkinlik kaydini gunceller.
        /// </summary>
        [Route("{code:int}")]
        public IHttpActionResult Put(int qualityCode, int code, [FromBody] CompetenceDTO competence)
        {
            if (!qualityCode.Equals(competence.QualityCode))
                return BadRequest();

            // A body Code of 0 counts as not given and is accepted; any other value must equal the
            // route code.
            if (competence.Code != 0 && !code.Equals(competence.Code))  
                return BadRequest();

            var quality = _qualityBusiness.GetById(qualityCode);
            if (quality.NotAssigned())
            {
                return Content(HttpStatusCode.NotFound, $"Quality#{qualityCode} not found.");
            }
            if (competence.EndValue >= quality.EvaluationUnit)
            {
                return Content(HttpStatusCode.BadRequest, string.Format(NLanguageResource.Translate(LangEducation.EducationValidation), competence.BeginValue.GetValueOrDefault(), quality.EvaluationUnit).Replace(", ,", ","));
            }

            // Existence is checked within this quality before saving, so the response can tell an
            // update (200) from a create (201). Only an existing record gets the route code forced
            // into the DTO; otherwise the business layer returns the code it used, which can
            // differ from the route code, and the Location link uses newCode.
            var existing = _business.IsExistsByQuality(qualityCode, code);

            if (existing)
                competence.Code = code;
            var newCode = _business.CreateOrUpdateAndGetId(competence);
            competence.Code = newCode;
            if (existing)
            {
                return Ok();
            }

            return Created(Url.GetLink<CompetenceController>(a => a.Get(qualityCode, newCode)), competence);
        }

        /// <summary>
        /// Kodu verilen yetkinlige ait yetkinlik kaydini kismi olarak gunceller.
        /// </summary>
        [Route("{code:int}")]
        public IHttpActionResult Patch(int qualityCode, int code, [FromBody] CompetenceDTO competence)
        {
            if (!qualityCode.Equals(competence.QualityCode))
                return BadRequest();

            if (competence.Code != 0 && !code.Equals(competence.Code))
                return BadRequest();

            var quality = _qualityBusiness.GetById(qualityCode);
            if (quality.NotAssigned())
            {
                return Content(HttpStatusCode.NotFound, $"Quality#{qualityCode} not found.");
            }
            if (competence.EndValue >= quality.EvaluationUnit)
            {
                return Content(HttpStatusCode.BadRequest, string.Format(NLanguageResource.Translate(LangEducation.EducationValidation), competence.BeginValue.GetValueOrDefault(), quality.EvaluationUnit).Replace(", ,", ","));
            }

            // Patch never creates: a code that is missing from this quality gives 404. This check
            // is what ties the update to the quality, because PartialUpdate receives only the
            // code.
            if (!_business.IsExistsByQuality(qualityCode, code))
            {
                return NotFound();
            }
            _business.PartialUpdate(code, competence);
            return Ok();
        }

        /// <summary>
        /// Kodu verilen yetkinlige ait yetkinlik kaydini siler.
        /// </summary>
        [Route("{code:int}")]
        public IHttpActionResult Delete(int qualityCode, int code)
        {
            if (!_qualityBusiness.IsExists(qualityCode))
            {
                return Content(HttpStatusCode.NotFound, $"Quality#{qualityCode} not found.");
            }

            // A code that exists under another quality still gives 404 here, because DeleteById
            // receives only the code.
            if (!_business.IsExistsByQuality(qualityCode, code))
            {
                return NotFound();
            }
            _business.DeleteById(code);
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
