/*
 * Handles the logged-in employee's advance requests (listing, adding, reading, updating and
 * deleting) and also offers a currency list. The employee id always comes from the authenticated
 * login and overwrites any value sent in the body for add and update. Adding validates the request
 * and stores it. It then either starts the approval process or, when no approval definition
 * applies today, sets status 1 and posts a creation notification, committing through the persister
 * scope. Apart from listing, the actions construct the debt advance business object directly
 * instead of using the injected one.
 */
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Exceptions;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.Api.Finance;
using Dorlevel.HR.DTO.EmpDebit;
using Dorlevel.HR.DTO.General;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;
using Dorlevel.HR.Entity.EmpDebit;
using Dorlevel.Framework.Core.DataAccess;
using Dorlevel.Framework.Utils.Extensions;
using ObreVio.Objects.Domain.B2E.Notification;
using ObreVio.Objects.Enums;


namespace HR.Rest.WebApi.Controllers.v1.Finance
{
    /// <summary>
    /// Avans isteği
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.Profile)]
    [RoutePrefix("api/v1/advance")]
    public class AdvanceController : BaseApiController
    {
        private readonly IAdvanceBusiness _advanceBusiness;

        public AdvanceController(IAdvanceBusiness advanceBusiness)
        {
            _advanceBusiness = advanceBusiness;
        }

        /// <summary>
        /// Avans isteklerini listeler
        /// </summary>
        [Route("me/requests")]
        [ResponseType(typeof(PagedResult<EmployeeDebitRequestDTO>))]
        public IHttpActionResult GetAdvanceRequests()
        {
            var query = FilterDtoQueryBuilder.Build(Request);
            if (query.HasError())
                return Content(System.Net.HttpStatusCode.BadRequest, query.ValidationErrors);

            // The list is filtered by the login's employee id, not by any request parameter.
            var employeeId = AuthInfo.LoginInfo.EmployeeId;            
            var data = _advanceBusiness.GetAdvanceRequests(employeeId, query.Filter);
            var result = FilterDtoQueryBuilder.GetPagedResult(query, data);

            return Ok(result);
        }

        /// <summary>
        /// Avans isteği ekler
        /// </summary>
        [Route("me/requests")]
        [HttpPost]
        public IHttpActionResult AddAdvanceRequest(EmployeeDebitRequestDTO advanceRequest)
        {
            // Any employee id the client supplied is overwritten, so the request is always filed
            // under the caller.
            advanceRequest.EmployeeId = AuthInfo.LoginInfo.EmployeeId;

            using (var edaB = new Dorlevel.HR.Business.Payroll.EmployeeDebtAdvanceBusiness())
            using (var pr = new Dorlevel.Framework.Persister.NPersister())
            {
                // Both dates are forced to today and the debit type to 1, whatever the body
                // contained. An unassigned currency defaults to 0.
                advanceRequest.RequestedDate = DateTime.Today;
                advanceRequest.RequestDate = DateTime.Today;
                advanceRequest.DebitType = 1;
                if (advanceRequest.RequestedCurrency.NotAssigned())
                    advanceRequest.RequestedCurrency = 0;


                //Validate Advance Request
                var errMessages = ValidateAdvanceRequest(advanceRequest, edaB);
                // All failures are joined with a newline after each one, so failures A and B give
                // A, newline, B, newline. The joined text is thrown as one plain Exception, so
                // nothing is stored when any check fails.
                var validationMessage = string.Empty;
                if (errMessages.Count > 0)
                {
                    foreach (var e in errMessages)
                        validationMessage += e + "\n";
                    throw new Exception(validationMessage);
                }

                // The new request's id drives both the approval process and the status update
                // below.
                var newId = edaB.AddRequest(advanceRequest);  //Talep ekliyoruz

                // This first ApprovalBusiness has no request id and only answers whether an
                // approval definition applies today. A second instance bound to newId runs the
                // actual process.
                using (var approvalB = new Dorlevel.HR.Business.Approval.ApprovalBusiness(ApprovalProcessTypeEnum.NewWorkAdvance))
                {
                    //onay süreci tanimli mi?
                    if (approvalB.HasApprovalDef(DateTime.Today))
                    {
                        using (var appB = new Dorlevel.HR.Business.Approval.ApprovalBusiness(ApprovalProcessTypeEnum.NewWorkAdvance, newId))
                        {
                            // The next step runs only when the process started, but the persister
                            // commits in either case.
                            if (appB.StartApprovalProcess(AuthInfo.LoginInfo.EmployeeId))
                                appB.ProcessNextStep();
                            pr.Commit();
                        }
                    }
                    else
                    {
                        //ön muhasebe kaydi atan betikler Status = 1 olanlari ön muhasebeye atiyorlar.
                        var modelReq = BaseDAO.Get<EmployeeDebitRequestEntity>(newId);
                        // The stored entity is re-read by newId and set to status 1 here, since no
                        // approval step runs for it.
                        modelReq.Status = 1;
                        BaseDAO.Update(modelReq);

                        using (var notB = new Dorlevel.HR.Business.B2E.B2ENotificationBusiness())
                        {
                            //bildirim ekleniyor
                            var notDto = new B2ENotificationDTO
                            {
                                ActorId = notB.GetIkwebActorId(),
                                NotifierEmployeeId = AuthInfo.LoginInfo.EmployeeId, //Bildirim yollayan
                                ProcessObjectId = modelReq.Code,
                                SourceTypeId = 1,
                                ModuleId = 6,
                                NotificationTypeId = 22, //talep olusturma
                            };

                            // The notification refers to the request by the Code read back from
                            // the entity, not by newId.
                            notB.Save(notDto);
                        }
                        // The commit comes after the notification is saved, matching the commit in
                        // the approval branch.
                        pr.Commit();
                    }

                }

            }
            // 201 is returned with no body, so the new id is not sent back.
            return StatusCode(System.Net.HttpStatusCode.Created);
        }

        /// <summary>
        /// Runs every check and collects all failures instead of stopping at the first, so the
        /// caller sees every problem at once. The currency and date checks return an error text
        /// directly, with string.Empty meaning success. The other checks return bool and are mapped
        /// to translated resource messages.
        /// </summary>
        private IList<string> ValidateAdvanceRequest(EmployeeDebitRequestDTO dto, Dorlevel.HR.Business.Payroll.EmployeeDebtAdvanceBusiness edaB)
        {
            IList<string> result = new List<string>();

            //Avans tutarı kullanımda toplam maksimum avans tutarını aşmamalı
            if (!edaB.CheckAdvancaMaxUsage(dto))
            {
                result.Add(Dorlevel.Framework.Resource.NLanguageResource.Translate(Dorlevel.HR.Resource.LangEmployee.LblAdvancaGreaterThanRest));
            }

            //Para cinsi aynı olanlara ekleme
            var tmpCT = edaB.CheckCurrencyType(dto);
            if (tmpCT != string.Empty)
            {
                result.Add(tmpCT);
            }

            //Taleplerin her birinin tarihinin farklı olmasına dikkat edilmeli.
            var tmpRD = edaB.CheckAdvanceRequestDate(dto);
            if (tmpRD != string.Empty)
            {
                result.Add(tmpRD);
            }

            //Ayda bir adet avans isteği varsa
            if (!edaB.CheckAdvanceRequestMaxCount(dto))
            {
                result.Add(Dorlevel.Framework.Resource.NLanguageResource.Translate(Dorlevel.HR.Resource.LangEmployee.LblMaxCountRequest));
            }

            //Avans tutarı 0 olamaz
            if (dto.RequestedAmount <= 0)
            {
                // Zero and negative amounts both fail here.
                result.Add(Dorlevel.Framework.Resource.NLanguageResource.Translate(Dorlevel.HR.Resource.LangEmployee.MsgValueNotZero));
            }

            //Seçilen çalışanın PORTAL TİPİ = YÖNETİCİ için 12140 MsgInfSelectionOutOfEmployeeRege
            if (Dorlevel.HR.Lib.LogonDetail.Current.PortalType == Dorlevel.HR.Entity.Common.PortalTypeEnum.Manager)
                if (!Dorlevel.HR.Lib.Helpers.OrganizationMan.OrganizationManHelper.HasUserOrganizationalAssignment())
                {
                    // This check applies only when the current logon is in the manager portal. A
                    // manager with no organizational assignment gets this message.
                    result.Add(Dorlevel.Framework.Resource.NLanguageResource.Translate(Dorlevel.HR.Resource.LangEmployee.MsgInfSelectionOutOfEmployeeRege));
                }

            return result;

        }

        /// <summary>
        /// Para birimlerini (TL, USD, EUR)
        /// </summary>
        [Route("currency")]
        [ResponseType(typeof(PagedResult<SelectListItemDto>))]
        public IHttpActionResult GetCurrencies()
        {
            var query = QueryStringHelper.ParseQueryString(Request);

            if (query.HasError())
                return Content(System.Net.HttpStatusCode.BadRequest, query.ValidationErrors);

            // A fresh business object builds the select list, and its items are copied into
            // value/text DTOs before the parsed query pages them.
            var q = new Dorlevel.HR.Business.Payroll.EmployeeDebtAdvanceBusiness().GetCurrenciesAsSelectList("");

            var selectListDto = new List<SelectListItemDto>();
            foreach (System.Web.Mvc.SelectListItem item in q.Items)
            {
                selectListDto.Add(new SelectListItemDto(item.Value, item.Text));
            }

            var data = QueryStringHelper.GetPagedResult(query, selectListDto);

            return Ok(data);
        }

        /// <summary>
        /// Avans isteği detayı
        /// </summary>
        [Route("me/requests/{id:int}")]
        [ResponseType(typeof(EmployeeDebitRequestDTO))]
        public IHttpActionResult GetAdvanceRequest(int id)
        {
            var data = new Dorlevel.HR.Business.Payroll.EmployeeDebtAdvanceBusiness().GetRequestWithCurrencyTypeDisplay(id);
            // An unassigned result gives 404; otherwise the DTO is returned with its currency type
            // display.
            if (data.NotAssigned())
                return NotFound();

            return Ok(data);
        }

        /// <summary>
        /// Avans isteği günceller
        /// </summary>
        [Route("me/requests")]
        [HttpPut]
        public IHttpActionResult UpdateAdvanceRequest(EmployeeDebitRequestDTO advanceRequest)
        {
            advanceRequest.EmployeeId = AuthInfo.LoginInfo.EmployeeId;
            // Unlike add, the debit type comes from the body's DebitTypeEnum cast to int instead
            // of being fixed at 1.
            advanceRequest.DebitType = (int)advanceRequest.DebitTypeEnum;
            new Dorlevel.HR.Business.Payroll.EmployeeDebtAdvanceBusiness().EditRequest(advanceRequest);
            return StatusCode(System.Net.HttpStatusCode.OK);
        }

        /// <summary>
        /// Avans isteği siler
        /// </summary>
        [Route("me/requests/{id:int}")]
        [HttpDelete]
        public IHttpActionResult DeleteAdvanceRequest(int id)
        {
            // An id of 0 returns 204 without calling the business layer.
            if (id == 0)
                return StatusCode(System.Net.HttpStatusCode.NoContent);

            try
            {
                var debtAdvanceBusiness = new Dorlevel.HR.Business.Payroll.EmployeeDebtAdvanceBusiness();
                debtAdvanceBusiness.DeleteRequest(id);
                return StatusCode(System.Net.HttpStatusCode.OK);
            }
            catch (Exception)
            {
                // Any exception from the delete is caught and answered with 204, the same status
                // as id 0. Only a completed delete returns 200.
                return StatusCode(System.Net.HttpStatusCode.NoContent);
            }
        }

    }
}
