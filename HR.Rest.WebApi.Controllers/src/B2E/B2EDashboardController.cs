/*
 * Serves the data behind the B2E dashboard: birthday, anniversary, joiner, leaver, absentee and
 * photo lists, published adverts, assigned surveys and the company logo. It also serves two
 * endpoints that act on an encrypted key from a mail link. Most actions just pass through to one
 * of the three injected business objects. The two mail actions build their own data access and
 * business objects. Each one decrypts the key to a record id, approves or rejects that record only
 * while it is still waiting, and returns an integer status code.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.Business.Interfaces.Api.B2E;
using Dorlevel.HR.DTO.Api.B2E;
using Dorlevel.HR.Lib;
using System.Web.Http;
using System.Web.Http.Description;
using Dorlevel.HR.DataAccess.B2E;
using Dorlevel.HR.Entity.Enums.Recruit;
using Dorlevel.HR.Business.Interfaces.Recruit;
using Dorlevel.HR.Business.Absentee;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Security;
using Dorlevel.Framework.Resource;
using Dorlevel.HR.Business.Approval;
using Dorlevel.HR.DTO.Enums.Approval;
using Dorlevel.HR.Resource;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Entity.Common;
using Dorlevel.HR.Entity.Enums.Common;
using Dorlevel.HR.DataAccess.Employee;
using Dorlevel.HR.Entity.Enums.Employee;
using ObreVio.Objects.Domain.B2E;
using ObreVio.Objects.Enums;
using ObreVio.Objects.Domain.Main;

namespace HR.Rest.WebApi.Controllers.v1.B2E
{
    [RoutePrefix("api/v1/b2edashboard")]
    [SsoLicenseAuthorize(SsoModule.B2E)]
    public class B2EDashboardController : Core.Base.BaseApiController
    {
        /// <summary>
        /// The three business dependencies are set once in the constructor and shared by all
        /// actions.
        /// </summary>
        private readonly IDashboardBusiness _dashboardBusines;
        private readonly IAdvertisementBusiness _adBusiness;
        private readonly ISurveyTestBusiness _surveyBusiness;

        public B2EDashboardController(IDashboardBusiness dashboardBusines,
                                      IAdvertisementBusiness adBusiness,
                                      ISurveyTestBusiness surveyBusiness)
        {
            _surveyBusiness = surveyBusiness;
            _adBusiness = adBusiness;
            _dashboardBusines = dashboardBusines;
        }

        [Route("birthday")]
        [ResponseType(typeof(List<BirthdayDashboardDTO>))]
        [HttpGet]
        public IHttpActionResult GetBirthday()
        {
            var result = _dashboardBusines.GetBirthdayList();
            return Ok(result);
        }

        [Route("wedding_anniversary")]
        [ResponseType(typeof(List<WeddingAnniversaryDashboardDTO>))]
        [HttpGet]
        public IHttpActionResult GetWeddingAnniversary()
        {
            var result = _dashboardBusines.GetWeddingAnniversaryList();
            return Ok(result);
        }

        [Route("who_start/{durationType:int}")]
        [ResponseType(typeof(List<WhoStartDashboardDTO>))]
        [HttpGet]
        public IHttpActionResult GetWhoStart(int durationType = 1)
        {
            // durationType is passed through unchanged, and the business layer decides which
            // period it selects. The same holds for who_quit and absent_employee.
            var result = _dashboardBusines.GetWhoStartList(durationType);
            return Ok(result);
        }

        [Route("who_quit/{durationType:int}")]
        [ResponseType(typeof(List<WhoQuitDashboardDTO>))]
        [HttpGet]
        public IHttpActionResult GetWhoQuit(int durationType = 1)
        {
            var result = _dashboardBusines.GetWhoQuitList(durationType);
            return Ok(result);
        }

        [Route("published_advertisement")]
        [ResponseType(typeof(List<AdvertisementDashboardDTO>))]
        [HttpGet]
        public IHttpActionResult GetPublishedAdvertisement()
        {
            // Only adverts published for PublishedTypeEnum.SelfService are listed here.
            var result = _adBusiness.GetPublishedAdvertisementList(PublishedTypeEnum.SelfService);
            return Ok(result);
        }

        [Route("absent_employee/{durationType:int}")]
        [ResponseType(typeof(List<AbsentEmployeeDashboardDTO>))]
        [HttpGet]
        public IHttpActionResult GetAbsentEmployee(int durationType = 1)
        {
            var result = _dashboardBusines.GetAbsentEmployeeList(durationType);
            return Ok(result);
        }

        [Route("survey")]
        [ResponseType(typeof(List<SurveyDashboardDTO>))]
        [HttpGet]
        public IHttpActionResult GetSurvey()
        {
            // This is the one list on this dashboard that depends on who is logged in; it uses the
            // caller's EmployeeId.
            var result = _surveyBusiness.GetAssignedSurveyList(AuthInfo.LoginInfo.EmployeeId);
            return Ok(result);
        }

        [Route("photo")]
        [ResponseType(typeof(List<PhotoDTO>))]
        [HttpGet]
        public IHttpActionResult GetPhoto()
        {
            var result = _dashboardBusines.GetPhotoList();
            return Ok(result);
        }

        [Route("b2e_logo")]
        [ResponseType(typeof(string))]
        [HttpGet]
        public IHttpActionResult GetB2ELogo()
        {
            var result = _dashboardBusines.GetB2ELogo();
            // The logo bytes are sent as a Base64 string. A null array from GetB2ELogo would make
            // Convert.ToBase64String throw ArgumentNullException.
            return Ok(Convert.ToBase64String(result));
        }
        // ReSharper disable once InconsistentNaming
        [Route("mobile_logo")]
        [ResponseType(typeof(string))]
        [HttpGet]
        public IHttpActionResult GetB2ELogoOnMobile()
        {
            // With ShowCompanyLogo on, this returns the same Base64 logo as b2e_logo. Otherwise it
            // returns one of two fixed name strings chosen by ProductConf.IsLogo, so a client gets
            // either encoded image data or plain text in the same string field.
            if (SettingsHelper.Instance.ShowCompanyLogo)
            {
                var result = _dashboardBusines.GetB2ELogo();
                return Ok(Convert.ToBase64String(result));
            }
            return Ok(ProductConf.IsLogo ? "TigerHR" : "DorlevelHR");
        }

        [Route("{type:int}/mail_process_without_approval")]
        [ResponseType(typeof(int))]
        public IHttpActionResult GetMailOperationsWithoutApprovalProcess(string key,int type)
        {
            // The record id comes from decrypting the key with Encryption.GetAes and converting
            // the result to an integer. The client never sends the id directly.
            var id = Encryption.GetAes(key).ToInt();
            var dbAbsentee = AbsenteeDAO.GetAbsenteeEntityFromAbsenteeAllEntity(id);
            // Only a request still in the BekliyorSupervisor state is changed. A loaded record
            // with AbsenteeId 0 makes the call return 2, and any other state makes it return 3.
            if (dbAbsentee.RequestSupervisorConfirmation == ConfirmationEnum.BekliyorSupervisor)
            {
                // If either ReqDays or ReqHours is missing, both are overwritten from
                // RequestedDays and RequestedHours. For example, ReqDays 2 with ReqHours null
                // becomes RequestedDays and RequestedHours.
                if (!dbAbsentee.ReqDays.HasValue || !dbAbsentee.ReqHours.HasValue)
                {
                    dbAbsentee.ReqDays = dbAbsentee.RequestedDays;
                    dbAbsentee.ReqHours = dbAbsentee.RequestedHours;
                }

                // A type of 0 approves the request. Any other value, such as 1, rejects it.
                dbAbsentee.RequestSupervisorConfirmation =
                    type == 0 ? ConfirmationEnum.Onaylandi : ConfirmationEnum.Reddedildi;

                // The new confirmation state is saved before the description text is built and the
                // mail is sent.
                EmployeeAbsenteeDAO.UpdateAllTransaction(dbAbsentee);

                var durErp = 0;
                string surDescription = string.Empty;
                // The text is built from ReqDays followed by RequestedHours and RequestedMinute,
                // and each part is added only when it is above zero. With ReqDays 2,
                // RequestedHours 3 and RequestedMinute 0, it reads "2 " plus the translated day
                // word, then "3 " plus the translated hour word.
                if (dbAbsentee.ReqDays != null && dbAbsentee.ReqDays > 0)
                {
                    surDescription = dbAbsentee.ReqDays + " " + NLanguageResource.Translate(LangHRCommon.Gun);
                }
                if (dbAbsentee.RequestedHours != null && dbAbsentee.RequestedHours > 0)
                {
                    surDescription = surDescription + dbAbsentee.RequestedHours + " " + NLanguageResource.Translate(LangHRCommon.Saat);
                }
                if (dbAbsentee.RequestedMinute != null && dbAbsentee.RequestedMinute > 0)
                {
                    surDescription = surDescription + dbAbsentee.RequestedMinute + " " + NLanguageResource.Translate(LangEmployee.Dakika);
                }

                // The mail state passed in, OnayBildirim or Red, follows the same type rule as the
                // confirmation above.
                var description = EmployeeAbsenteeDAO.AddDescription(dbAbsentee.AbsenteeId, dbAbsentee.AbsenteeBeginDate, dbAbsentee.BackToWorkDate, durErp, surDescription,type == 0 ? AbsenteeMailStateEnum.OnayBildirim : AbsenteeMailStateEnum.Red);

                var absenceMailSenderBusiness = new AbsenceBusiness();

                // The two branches differ only in the mail subject resource and the mail state.
                // Both send to MailTo.EmployeeSupervisor.
                if (type == 0)
                {
                    absenceMailSenderBusiness.SendAbsenteeMail(LangEmployee.DevamsizlikMailKonu_EmployeeManager, description, dbAbsentee.AbsenteeId, MailTo.EmployeeSupervisor, dbAbsentee, false, AbsenteeMailStateEnum.OnayBildirim);
                }
                else
                {
                    absenceMailSenderBusiness.SendAbsenteeMail(LangEmployee.DevamsizlikMailKonu_EmployeeManagerReject, description, dbAbsentee.AbsenteeId, MailTo.EmployeeSupervisor, dbAbsentee, false, AbsenteeMailStateEnum.Red);
                }
            }
            else if (dbAbsentee.AbsenteeId == 0)
            {
                type = 2; //DB de kayıt yok 
            }
            else
            {
                type = 3; // Daha önceden onaylanmış veya nitelik farklı
            }
            // After a successful update, the caller's own type value is sent back, so 0 means
            // approved. The values 2 and 3 come from the branches above.
            return Ok(type);
        }

        [Route("{type:int}/mail_process_with_approval")]
        [ResponseType(typeof(int))]
        public IHttpActionResult GetMailOperationsWithApprovalProcess(string key,int type)
        {
            var id = Encryption.GetAes(key).ToInt();

            // The key decrypts to an approval step id here. ApprovalInsBusiness is disposed when
            // the using block ends, even when an exception leaves it.
            using (var business = new ApprovalInsBusiness())
            {
                var stepDTO = business.GetApprovalInsDetail(id);

                // Only a step in the Beklemede state is acted on. An Iptal step returns 2, and
                // every other state returns 3.
                if (stepDTO.StepStatus == ApprovalStatusEnum.Beklemede)
                {
                    try
                    {
                        // ProcessTypeId is turned into ApprovalProcessTypeEnum through its string
                        // form with Enum.Parse. That call accepts a member name or a numeric
                        // string, and it throws when the text is neither.
                        using (var approvalBusiness = new ApprovalBusiness((ApprovalProcessTypeEnum)Enum.Parse(typeof(ApprovalProcessTypeEnum), stepDTO.ProcessTypeId.ToString()), stepDTO.ProcessObjectId))
                        {
                            var status = type == 0 ? ApprovalStatusEnum.Onaylandi : ApprovalStatusEnum.Reddedildi;
                            // The step gets its new status first, and only after that does
                            // ProcessNextStep run on the same ApprovalBusiness instance.
                            approvalBusiness.UpdateStep(stepDTO, status);
                            approvalBusiness.ProcessNextStep();
                        }
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                }
                else if (stepDTO.StepStatus == ApprovalStatusEnum.Iptal)
                {
                    type = 2;
                }
                else
                {
                    type = 3;
                }
            }
            // As with the other mail endpoint, a processed step echoes the caller's type back.
            return Ok(type);
        }
    }
}
