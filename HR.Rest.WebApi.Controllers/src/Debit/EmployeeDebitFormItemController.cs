/*
 * Serves the line items of one debit form, nested under an employee and a form in the URL. Every
 * action checks that the employee exists and that the form passes the receiver check for that
 * employee before it reads or writes items. Item reads and writes go through the item business
 * object. Item-level actions also confirm that the item belongs to the form. The three injected
 * business services are the only shared state. The created-item responses link back to the
 * single-item Get by building it from an expression.
 */
using System;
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
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Lib;
using ObreVio.Objects.Domain.Debit;
using Dorlevel.Framework.Utils.Extensions;
using Ploeh.Hyprlinkr;

namespace HR.Rest.WebApi.Controllers.v1.Debit
{
    /// <summary>
    /// The authorization attribute covers every action. Every action takes employeeId and
    /// debitFormCode as int route values from the prefix, so non-integer segments do not match any
    /// route.
    /// </summary>
    [SsoLicenseAuthorize(SsoModule.Module_HR)]
    [RoutePrefix("api/v1/employees/{employeeId:int}/debits/{debitFormCode:int}/items")]
    public class EmployeeDebitFormItemController : BaseApiController
    {
        /// <summary>
        /// In this controller the form service is used only for the form-ownership check.
        /// </summary>
        private readonly IDebitFormBusiness _formBusiness;
        private readonly IDebitFormItemBusiness _business;
        private readonly IEmployeeBusiness _employeeBusiness;

        public EmployeeDebitFormItemController(IDebitFormItemBusiness business, IDebitFormBusiness formBusiness,
            IEmployeeBusiness employeeBusiness)
        {
            _business = business;
            _formBusiness = formBusiness;
            _employeeBusiness = employeeBusiness;
        }

        [Route("{code:int}", Name = "GetEmployeeDebitFormItemByCode")]
        [ResponseType(typeof(DebitFormItemDTO))]
        public IHttpActionResult Get(int employeeId, int debitFormCode, int code)
        {
            // Validation errors from parsing the query turn into a 400 before any business call
            // runs.
            var filterDtoQuery = FilterDtoQueryBuilder.Build(Request, nameof(employeeId), nameof(debitFormCode),
                nameof(code));

            if (filterDtoQuery.HasError())
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);

            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");

            // A form that fails the receiver check for this employee gets a 404 that names both
            // codes. The same check guards every action here.
            if (!_formBusiness.IsExistsByReceiverEmployeeId(debitFormCode, employeeId))
                return Content(HttpStatusCode.NotFound,
                    $"Debit Form#{debitFormCode} not found for Employee#{employeeId}");

            // The item is looked up by its own code within the form, so an item code that belongs
            // to another form is not returned here.
            var result = _business.GetByForm(code, debitFormCode, filterDtoQuery.GetExpandableFilter());

            // A missing item gives a bare 404. When the query asks for specific fields, the result
            // is projected onto that field list before it is returned.
            return result.NotAssigned()
                ? (IHttpActionResult) NotFound()
                : Ok(filterDtoQuery.HasFields() ? result.InjectFrom(result, filterDtoQuery.Filter.Fields) : result);
        }

        [ResponseType(typeof(PagedResult<DebitFormItemDTO>))]
        [Route("")]
        public IHttpActionResult Get(int employeeId, int debitFormCode)
        {
            var filterDtoQuery = FilterDtoQueryBuilder.Build(Request, nameof(employeeId), nameof(debitFormCode));

            if (filterDtoQuery.HasError())
                return Content(HttpStatusCode.BadRequest, filterDtoQuery.ValidationErrors);

            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");

            if (!_formBusiness.IsExistsByReceiverEmployeeId(debitFormCode, employeeId))
                return Content(HttpStatusCode.NotFound,
                    $"Debit Form#{debitFormCode} not found for Employee#{employeeId}");

            // Listing is always limited to the route's form. With no client criteria, the filter
            // becomes DebitFormCode equal to debitFormCode. With client criteria X and form 5, it
            // becomes X AND DebitFormCode = 5, so client filters can only narrow the set.
            if (filterDtoQuery.Filter.Criteria.NotAssigned())
                filterDtoQuery.Filter.Criteria = new Dorlevel.Framework.Core.DataAccess.Criteria.NCriteria(nameof(DebitFormItemDTO.DebitFormCode), Dorlevel.Framework.Core.DataAccess.Criteria.NCrType.Equal,
                    debitFormCode);
            else
                filterDtoQuery.Filter.Criteria &= new Dorlevel.Framework.Core.DataAccess.Criteria.NCriteria(nameof(DebitFormItemDTO.DebitFormCode), Dorlevel.Framework.Core.DataAccess.Criteria.NCrType.Equal,
                    debitFormCode);

            var result = _business.GetPageOf(filterDtoQuery.Filter);

            // Wraps the page of rows together with the paging details taken from the parsed query.
            var pagedResult = FilterDtoQueryBuilder.GetPagedResult(filterDtoQuery, result);

            return Ok(pagedResult);
        }

        [Route("")]
        public IHttpActionResult Post(int employeeId, int debitFormCode, DebitNewFormItemDTO debitFormItem)
        {
            // The body's form code must match the route's form code. A mismatch is a 400, returned
            // before any existence check.
            if (!debitFormCode.Equals(debitFormItem.DebitFormCode)) return BadRequest();

            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");

            if (!_formBusiness.IsExistsByReceiverEmployeeId(debitFormCode, employeeId))
                return Content(HttpStatusCode.NotFound,
                    $"Debit Form#{debitFormCode} not found for Employee#{employeeId}");

            // The generated code is written back into the DTO, so the 201 body carries it. The
            // Location link points at the single-item Get for that code.
            var code = _business.CreateNewFormItemAndGetId(debitFormItem);
            debitFormItem.Code = code;
            return Created(Url.GetLink<EmployeeDebitFormItemController>(a => a.Get(employeeId, debitFormCode, code)),
                debitFormItem);
        }

        [HttpPatch]
        [Route("{code:int}/values/{valueCode:int}")]
        public IHttpActionResult PatchMaterialValue(int employeeId, int debitFormCode, int code, int valueCode, [FromBody]string value)
        {
            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");

            if (!_formBusiness.IsExistsByReceiverEmployeeId(debitFormCode, employeeId))
                return Content(HttpStatusCode.NotFound,
                    $"Debit Form#{debitFormCode} not found for Employee#{employeeId}");

            // Item ownership is checked first. The item is then loaded by id alone, so the null
            // check below covers an item that is gone between the two calls.
            if (!_business.IsExistsByForm(code, debitFormCode))
                return Content(HttpStatusCode.NotFound, $"Debit Form Item#{code} not found for Debit Form#{debitFormCode}");

            var result = _business.GetById(code);

            if (result.NotAssigned())
                return Content(HttpStatusCode.NotFound, $"Debit Form Item#{code} not found for Debit Form#{debitFormCode}");

            // Only an item linked to a material instance gets the value stored. Otherwise nothing
            // is written and the response is still 200.
            if (result.DebitMaterialInstanceCode.HasValue)
            {
                _business.SetInstanceValue(result.DebitMaterialInstanceCode.Value, valueCode, value);
            }

            return Ok();
        }

        [Route("{code:int}/take_back")]
        [HttpPatch]
        public IHttpActionResult PatchTakeBack(int employeeId, int debitFormCode, int code, [FromBody] DateTime takeBackDate)
        {
            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");

            if (!_formBusiness.IsExistsByReceiverEmployeeId(debitFormCode, employeeId))
                return Content(HttpStatusCode.NotFound,
                    $"Debit Form#{debitFormCode} not found for Employee#{employeeId}");

            // Unlike the other checks, a missing item here gives a 404 with no message.
            if (!_business.IsExistsByForm(code, debitFormCode)) return NotFound();

            _business.TakeBack(code, takeBackDate);

            return Ok();
        }

        [Route("{code:int}")]
        public IHttpActionResult Put(int employeeId, int debitFormCode, int code,
            [FromBody] DebitFormItemDTO debitFormItem)
        {
            if (!debitFormCode.Equals(debitFormItem.DebitFormCode)) return BadRequest();

            // A body Code of 0 counts as unspecified. Any other value must equal the route code,
            // and the route code is then always used.
            if (debitFormItem.Code != 0 && !code.Equals(debitFormItem.Code)) return BadRequest();
            debitFormItem.Code = code;

            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");

            if (!_formBusiness.IsExistsByReceiverEmployeeId(debitFormCode, employeeId))
                return Content(HttpStatusCode.NotFound,
                    $"Debit Form#{debitFormCode} not found for Employee#{employeeId}");

            var exists = _business.IsExistsByForm(code, debitFormCode);

            // Example: item 7 sits under form 3 and the request targets form 5. exists is false
            // but GetById(7) finds the item, so the result is 404 rather than an overwrite. A code
            // unknown everywhere falls through to creation.
            if (!exists && !_business.GetById(code).NotAssigned())
                return Content(HttpStatusCode.NotFound, $"Debit Form Item#{code} not found for Debit Form#{debitFormCode}");

            // The returned id may differ from the route code when an item is created. The Location
            // link uses the returned id.
            var newCode = _business.CreateOrUpdateAndGetId(debitFormItem);
            debitFormItem.Code = newCode;

            // Updating an existing item returns 200 with no body. Creating one returns 201 with
            // the item and its link.
            return exists
                ? (IHttpActionResult) Ok()
                : Created(
                    Url.GetLink<EmployeeDebitFormItemController>(a => a.Get(employeeId, debitFormCode, newCode)),
                    debitFormItem);
        }

        [Route("{code:int}")]
        public IHttpActionResult Delete(int employeeId, int debitFormCode, int code)
        {
            if (!_employeeBusiness.IsExists(employeeId))
                return Content(HttpStatusCode.NotFound, $"Employee#{employeeId} not found.");

            if (!_formBusiness.IsExistsByReceiverEmployeeId(debitFormCode, employeeId))
                return Content(HttpStatusCode.NotFound,
                    $"Debit Form#{debitFormCode} not found for Employee#{employeeId}");

            // The item must belong to this form before it is deleted by id. Success returns 204.
            if (!_business.IsExistsByForm(code, debitFormCode)) return NotFound();

            _business.DeleteById(code);

            return StatusCode(HttpStatusCode.NoContent);
        }
    }
}
