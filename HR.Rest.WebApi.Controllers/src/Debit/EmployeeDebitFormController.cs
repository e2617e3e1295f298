/*
 * Serves the HTTP endpoints for debit forms of one employee under
 * api/v1/employees/{employeeId}/debits. Every action checks through the employee service that the
 * route employee exists and answers 404 with a message if not. Actions on one form check that the
 * form's receiver is that employee, so a code issued to someone else reads as not found, except
 * Put, which saves it as a new form. Write actions need the body's receiver to match the route
 * employee, and new forms get their code from the debit form service, with a link to the
 * single-form Get route.
 */
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using HR.Rest.Core.Attributes;
using HR.Rest.Core.Base;
using HR.Rest.Core.Helpers;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security;
using Dorlevel.HR.Business.Interfaces.Debit;
using Dorlevel.HR.Business.Interfaces.Employee;
using Dorlevel.HR.DTO.Debit;
using Dorlevel.HR.Lib;
using Dorlevel.Framework.Utils.Extensions;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.Debit
{
    [SsoLicenseAuthorize(SsoModule.PersonnelStockTracking)]
    [RoutePrefix("api/v1/employees/{employeeId:int}/debits")]
    public class EmployeeDebitFormController : BaseApiController
    {
        /// <summary>
        /// Loads, pages, creates, updates and deletes debit forms, and checks whether a code
        /// belongs to a given receiver.
        /// </summary>
        private readonly IDebitFormBusiness _business;
        /// <summary>
        /// Used only to check that the route employee exists.
        /// </summary>
        private readonly IEmployeeBusiness _employeeBusiness;

        public EmployeeDebitFormController(
            IDebitFormBusiness business,
            IEmployeeBusiness employeeBusiness)
        {
            _business = business;
            _employeeBusiness = employeeBusiness;
        }

        /// <summary>
        /// The route name lets other code build links to this single-form lookup.
        /// </summary>
        [Route("{code:int}", Name = "GetEmployeeDebitFormByCode")]
        [ResponseType(typeof(DebitFormDTO))]
        public IHttpActionResult Get(int employeeId, int code)
        {
            FilterDtoQuery query = FilterDtoQueryBuilder.Build(Request, new[]
            {
                "employeeId", "code"
            });
            if (query.HasError())
            {
                // The 400 body lists the query's validation errors rather than a plain message.
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);
            }

            if (!_employeeBusiness.IsExists(employeeId))
            {
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            }

            // The lookup uses both the code and the receiver, so a form issued to another employee
            // is not returned and ends in 404.
            var result = _business.GetByReceiverEmployeeId(code, employeeId, query.GetExpandableFilter());
            // When the query names fields, only those fields are copied into the response;
            // otherwise the whole form is returned.
            return result.NotAssigned()
                ? NotFound()
                : Ok(query.HasFields() ? result.InjectFrom(result, query.Filter.Fields) : (DebitFormDTO)result);
        }

        [ResponseType(typeof(PagedResult<DebitFormDTO>))]
        [Route("")]
        public IHttpActionResult Get(int employeeId)
        {
            FilterDtoQuery query = FilterDtoQueryBuilder.Build(Request, new[]
            {
                "employeeId"
            });
            if (query.HasError())
            {
                return Content(HttpStatusCode.BadRequest, query.ValidationErrors);
            }

            if (!_employeeBusiness.IsExists(employeeId))
            {
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            }

            // The employee condition is always added, so caller filters can narrow the page but
            // never widen it past this employee.
            if (query.Filter.Criteria.NotAssigned())
            {
                query.Filter.Criteria = new Dorlevel.Framework.Core.DataAccess.Criteria.NCriteria(
                    "ReceiverEmployeeCode",
                    Dorlevel.Framework.Core.DataAccess.Criteria.NCrType.Equal,
                    employeeId,
                    false);
            }
            else
            {
                // A caller filter X becomes X AND ReceiverEmployeeCode equal to employeeId.
                query.Filter.Criteria = query.Filter.Criteria &
                                        new Dorlevel.Framework.Core.DataAccess.Criteria.NCriteria(
                                            "ReceiverEmployeeCode",
                                            Dorlevel.Framework.Core.DataAccess.Criteria.NCrType.Equal,
                                            employeeId,
                                            false);
            }

            var pagedResult = _business.GetPageOf(query.Filter);
            // Wraps the page from the service in the paged result shape built from the query.
            var result = query.GetPagedResult(pagedResult);

            return Ok(result);
        }

        [Route(""), HttpPost]
        public IHttpActionResult Post(int employeeId, [FromBody] DebitFormDTO debitForm)
        {
            // The body's receiver is compared before the existence check, so route 5 with body
            // receiver 7 gives 400 even if employee 5 does not exist.
            if (!employeeId.Equals(debitForm.ReceiverEmployeeCode))
            {
                return BadRequest();
            }
            if (!_employeeBusiness.IsExists(employeeId))
            {
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            }

            int code = _business.CreateAndGetId(debitForm);
            // Writing the new code back means the Created body and its Location both carry it.
            debitForm.Code = code;
            
            // The Location link is built from the Get(employeeId, code) route expression.
            return Created(Url.GetLink<EmployeeDebitFormController>(a => a.Get(employeeId, code)), debitForm);
        }

        /// <summary>
        /// The take-back date comes from the body as a bare date value, not inside an object.
        /// </summary>
        [Route("{code:int}/take_back")]
        [HttpPatch]
        public IHttpActionResult PatchTakeAllBack(int employeeId, int code, [FromBody] System.DateTime takeBackDate)
        {
            if (!_employeeBusiness.IsExists(employeeId))
            {
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            }

            // The ownership check is needed because TakeAllItemsBack is called with the code
            // alone.
            if (!_business.IsExistsByReceiverEmployeeId(code, employeeId))
            {
                return NotFound();
            }

            _business.TakeAllItemsBack(code, takeBackDate);
            return Ok();
        }

        [Route(@"create_with_template/{debitTemplateCode:int}"), HttpPost]
        public IHttpActionResult CreateWithTemplate(int employeeId, int debitTemplateCode)
        {
            if (!_employeeBusiness.IsExists(employeeId))
            {
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            }

            // The service builds and saves the form from the template for this employee, and its
            // Code feeds the Location link.
            DebitFormDTO debitForm = _business.CreateWithDebitTemplate(debitTemplateCode, employeeId);

            return Created(Url.GetLink<EmployeeDebitFormController>(a => a.Get(employeeId, debitForm.Code)), debitForm);
        }

        [Route("{code:int}")]
        public IHttpActionResult Put(int employeeId, int code, [FromBody] DebitFormDTO debitForm)
        {
            if (!employeeId.Equals(debitForm.ReceiverEmployeeCode))
            {
                return BadRequest();
            }
            // A body Code of 0 counts as not given. With route code 12, body Code 0 passes, but 13
            // gives 400.
            if (debitForm.Code != 0 && !code.Equals(debitForm.Code))
            {
                return BadRequest();
            }
            if (!_employeeBusiness.IsExists(employeeId))
            {
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            }

            bool exists = _business.IsExistsByReceiverEmployeeId(code, employeeId);
            // Only a form issued to this employee is updated; any other code is saved as a new form.
            debitForm.Code = exists ? code : 0;
            // The returned id is written back so that a created form's body shows its real code.
            int newCode = _business.CreateOrUpdateAndGetId(debitForm);
            debitForm.Code = newCode;

            // An update answers 200 with no body, and a new form answers 201 with its Location and
            // body.
            return exists
                ? (IHttpActionResult)Ok()
                : Created(Url.GetLink<EmployeeDebitFormController>(a => a.Get(employeeId, newCode)),
                    debitForm);
        }

        [Route("{code:int}")]
        public IHttpActionResult Patch(int employeeId, int code, [FromBody] DebitFormDTO debitForm)
        {
            if (!employeeId.Equals(debitForm.ReceiverEmployeeCode))
            {
                return BadRequest();
            }
            if (debitForm.Code != 0 && !code.Equals(debitForm.Code))
            {
                return BadRequest();
            }
            if (!_employeeBusiness.IsExists(employeeId))
            {
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            }

            // Unlike Put, an unknown or foreign code gives 404 here and nothing is created.
            if (!_business.IsExistsByReceiverEmployeeId(code, employeeId))
            {
                return NotFound();
            }
            // The route code is passed so the update targets the checked form whatever Code the
            // body holds.
            _business.PartialUpdate(code, debitForm);
            return Ok();
        }

        [Route("{code:int}")]
        public IHttpActionResult Delete(int employeeId, int code)
        {
            if (!_employeeBusiness.IsExists(employeeId))
            {
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");
            }

            // DeleteById takes no employee id, so this check alone keeps one employee from
            // deleting another's form.
            if (!_business.IsExistsByReceiverEmployeeId(code, employeeId))
            {
                return NotFound();
            }
            _business.DeleteById(code);
            // A successful delete answers 204 with no body.
            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
