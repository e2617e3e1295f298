/*
 * Serves recruitment-request endpoints for the signed-in employee under api/v1/recruitment:
 * listing the caller's requests and the work experience types, and reading, adding, updating and
 * deleting a single request and its language entries. The list actions parse paging and filtering
 * from the query string through FilterDtoQueryBuilder and answer 400 with its validation errors
 * when parsing fails. Otherwise they pass the parsed filter to IRecruitmentBusiness, and
 * GetPagedResult wraps the rows that come back. The write and single-item actions catch every
 * exception, log it with LogExceptionToElmah and answer 500, so the exception text is not sent
 * back. Where an employee id is needed (listing and adding), it is taken from AuthInfo rather than
 * from the request.
 */
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.Api.Organisation;
using Dorlevel.HR.DTO.Api.Organisation;
using Dorlevel.HR.DTO.Recruit;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain.Recruitment;
using System;
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;

namespace HR.Rest.WebApi.Controllers.v1.Organisation
{
    /// <summary>
    /// İşe alım işlemleri ile ilgili aktivitelerini yapar.
    /// </summary>
    [RoutePrefix("api/v1/recruitment")]
    [SsoLicenseAuthorize(SsoModule.PersonelFinans)]
    public class RecruitmentController : BaseApiController
    {
        /// <summary>
        /// Injected business layer; every read and write in this controller goes through it.
        /// </summary>
        private readonly IRecruitmentBusiness _business;

        /// <summary>
        /// RecruitmentController.
        /// </summary>
        public RecruitmentController(IRecruitmentBusiness business)
        {
            _business = business;
        }

        /// <summary>
        /// Giriş yapmış kişinin işe alım taleplerini döndürür.
        /// </summary>
        /// <remarks>
        /// Giriş yapmış kişinin işe alım taleplerini döndürür.
        /// </remarks>
        /// <response code="200">İşlem başarılı.</response>
        /// <response code="400">Hatalı url sorgusu.</response>  
        /// <response code="401">Erişim izni reddedildi.</response>  
        /// <returns>PagedResult<RecruitmentDTO>.</returns>
        [Route("me/requests")]
        [ResponseType(typeof(PagedResult<RecruitmentDTO>))]
        public IHttpActionResult Get()
        {
            // The same args object is checked for errors first and later shapes the page through
            // GetPagedResult, so it is built once and reused.
            var filterDtoQueryArgs = FilterDtoQueryBuilder.Build(Request);
            if (filterDtoQueryArgs.HasError())
                return Content(HttpStatusCode.BadRequest, filterDtoQueryArgs.ValidationErrors);

            // The list is scoped to the authenticated employee, and no query parameter can change
            // whose requests are listed.
            var employeeId = AuthInfo.LoginInfo.EmployeeId;
            var results = _business.GetRecruitmentRequestList(employeeId, filterDtoQueryArgs.Filter);
            // Wraps the business rows with the paging information from the same query, which gives
            // the PagedResult declared in ResponseType.
            var rst = filterDtoQueryArgs.GetPagedResult(results);
            return Ok(rst);
        }

        /// <summary>
        /// WORK EXPERIENCE TYPES getirir
        /// </summary>
        /// <remarks>
        /// İş deneyimi türlerini döndürür.
        /// </remarks>
        /// <response code="200">İşlem başarılı.</response>
        /// <response code="400">Hatalı url sorgusu.</response>  
        /// <response code="401">Erişim izni reddedildi.</response>  
        /// <response code="404">Bulunamadı.</response>  
        [HttpGet]
        [Route("work_experience_types")]
        [ResponseType(typeof(PagedResult<WorkExperienceTypeDTO>))]
        public IHttpActionResult GetWorkExperienceTypes()
        {
            var filterDtoQueryArgs = FilterDtoQueryBuilder.Build(Request);
            if (filterDtoQueryArgs.HasError())
                return Content(HttpStatusCode.BadRequest, filterDtoQueryArgs.ValidationErrors);


            // This list is not scoped to an employee; it depends only on the query filter.
            var result = _business.GetWorkExperienceTypeList(filterDtoQueryArgs.Filter);
            var rst = filterDtoQueryArgs.GetPagedResult(result);
            return Ok(rst);
        }

        /// <summary>
        /// Girdilen id kaydını siler.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpDelete]
        [Route("delete_request/{id:int}")]
        public IHttpActionResult DeleteRecruitmentRequest(int id)
        {
            // An id of 0 returns 204 at once, without calling the business layer. Any other value
            // is passed through, including the negative numbers that the int route constraint
            // accepts.
            if (id == 0)
                return StatusCode(HttpStatusCode.NoContent);
            try
            {
                _business.DeleteRecruitmentRequest(id);
                // Answers 200 whenever DeleteRecruitmentRequest returns without throwing; the
                // controller itself does not check whether a row existed.
                return StatusCode(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                // Every failure, whatever its kind, is logged and turned into a bare 500.
                ex.LogExceptionToElmah();
                return StatusCode(HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Yeni işe alım talebi kaydı ekler.
        /// </summary>
        /// <remarks>
        /// Yeni işe alım talebi kaydı ekler.
        /// </remarks>
        /// <param name="request">İşe alım talebi kaydı</param>
        /// <response code="201">Created kaydı başarıyla oluşturuldu.</response>
        /// <response code="500">InternalServerError sunucu hatası.</response>
        /// <response code="400">BadRequest hatalı veri.</response>
        /// <response code="409">Conflict başka bir kullanıcı kaydı zaten güncelledi.</response>  
        /// <response code="401">Yetkisiz kullanıcı hatası.</response>
        [Route("add_request")]
        public IHttpActionResult AddRecruitmentRequest(RecruitmentRootDTO request)
        {
            try
            {
                // Overwrites any EmployeeId sent in the body with the authenticated employee. A
                // missing body leaves request null, so this assignment throws and the catch
                // answers 500.
                request.EmployeeId = AuthInfo.LoginInfo.EmployeeId;
                _business.AddRecruitmentRequest(request);

                // 201 is sent with no Location header and no body, and any result of
                // AddRecruitmentRequest goes unused.
                return StatusCode(HttpStatusCode.Created);
            }

            catch(Exception ex)
            {
                ex.LogExceptionToElmah();
                return StatusCode(HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// İşe alım talebi günceller.
        /// </summary>
        /// <remarks>
        /// İşe alım talebi günceller.
        /// </remarks>
        /// <param name="request">İşe alım talebi kaydı</param>
        /// <response code="200">OK Kaydı başarıyla güncellendi.</response>
        /// <response code="500">InternalServerError sunucu hatası.</response>
        /// <response code="400">BadRequest hatalı veri.</response>
        /// <response code="409">Conflict başka bir kullanıcı kaydı zaten güncelledi.</response>  
        /// <response code="401">Yetkisiz kullanıcı hatası.</response>
        [Route("update_request")]
        public IHttpActionResult UpdateRecruitmentRequest(RecruitmentRootDTO request)
        {
            try
            {
                // Unlike the add action, EmployeeId is left as the client sent it and the DTO is
                // passed on unchanged.
                _business.UpdateRecruitmentRequest(request);
                return StatusCode(HttpStatusCode.OK);
            }

            catch(Exception ex)
            {
                ex.LogExceptionToElmah();
                return StatusCode(HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Girdilen id numarasına göre veriyi getirir.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("request/{id:int}")]
        [ResponseType(typeof(RecruitmentRootDTO))]
        public IHttpActionResult GetRequest(int id)
        {
            // Same id-0 shortcut to 204 as the delete action.
            if (id == 0)
                return StatusCode(HttpStatusCode.NoContent);
            try
            {
                // Returned as 200 whatever GetRequest yields, because this action has no NotFound
                // branch.
                RecruitmentRootDTO resultDtos = _business.GetRequest(id);
                return Ok(resultDtos);       
            }
            catch (Exception ex)
            {
                ex.LogExceptionToElmah();
                return StatusCode(HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Girdilen id numarasına göre dil bilgileri döndürür.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("request/{id:int}/languages")]
        [ResponseType(typeof(List<PerRequestLanguageInfoDTO>))]
        public IHttpActionResult GetLanguages(int id)
        {
            if (id == 0)
                return StatusCode(HttpStatusCode.NoContent);
            try
            {
                // Language entries for the given request id; any exception is logged and becomes
                // 500, as in the other single-item actions.
                var resultDtos = _business.GetLanguages(id);
                return Ok(resultDtos);
            }
            catch (Exception ex)
            {
                ex.LogExceptionToElmah();
                return StatusCode(HttpStatusCode.InternalServerError);
            }
        }
    }
}
