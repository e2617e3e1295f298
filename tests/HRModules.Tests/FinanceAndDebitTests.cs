/*
 * Drives debit forms and advance requests through the web API controllers, each built by the host
 * for a route, alongside the advance business class used directly for its checks. Debit data is
 * built from the bottom up: a feature and a material, a value row linking them, and a template
 * with an item. A form is then issued from the template, and its items can be given values and
 * taken back. One advance test changes a process-wide setting and restores it in a finally block.
 * Another seeds an approval definition so that a new request starts an approval process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http.Results;
using Dorlevel.HR.DTO.Debit;
using Dorlevel.HR.DTO.EmpDebit;
using Dorlevel.HR.Entity.Approval;
using HR.Rest.Core.Models.Common;
using HR.Rest.WebApi.Controllers.v1.Debit;
using HR.Rest.WebApi.Controllers.v1.Finance;
using ObreVio.Objects.Domain.Debit;
using ObreVio.Objects.Enums;
using Xunit;

namespace HRModules.Tests
{
    /// <summary>Debit items issued from a template and taken back; advance requests with their rules.</summary>
    public class FinanceAndDebitTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _host;

        public FinanceAndDebitTests(HostFixture host)
        {
            _host = host;
        }

        /// <summary>
        /// Fails unless the action answered Created, and returns the created object with its stored
        /// code.
        /// </summary>
        private static T Created<T>(System.Web.Http.IHttpActionResult result) => Assert.IsType<CreatedNegotiatedContentResult<T>>(result).Content;

        /// <summary>
        /// Fails unless the action answered Ok with a page, and copies the page's items to a list.
        /// </summary>
        private static List<T> Items<T>(System.Web.Http.IHttpActionResult result) => Assert.IsType<OkNegotiatedContentResult<PagedResult<T>>>(result).Content.Items.ToList();

        [Fact]
        public void A_template_issues_a_laptop_whose_colour_is_set_and_which_is_taken_back()
        {
            var colour = Created<DebitFeatureDTO>(_host.Controller<DebitFeatureController>("debit_features").Post(new DebitFeatureDTO { Name = "Colour", ValueType = 1 }));
            var laptop = Created<DebitMaterialDTO>(_host.Controller<DebitMaterialController>("debit_materials").Post(new DebitMaterialDTO { Name = "Laptop", CodeValue = "LT" }));
            // The value row ties the colour feature to the laptop material, and its code is what
            // the form item's value is patched against.
            var laptopColour = Created<DebitMaterialValueDTO>(_host.Controller<DebitMaterialValueController>("debit_materials/1/values")
                .Post(laptop.Code, new DebitMaterialValueDTO { DebitMaterialCode = laptop.Code, DebitFeatureCode = colour.Code }));
            var template = Created<DebitTemplateDTO>(_host.Controller<DebitTemplateController>("debit_templates").Post(new DebitTemplateDTO { Name = "Starter kit" }));
            Created<DebitTemplateItemDTO>(_host.Controller<DebitTemplateItemController>("debit_templates/1/items")
                .Post(template.Code, new DebitTemplateItemDTO { DebitTemplateCode = template.Code, DebitMaterialCode = laptop.Code, Name = "Work laptop", Quantity = 1 }));

            var forms = _host.Controller<EmployeeDebitFormController>("employees/81/debits");
            // Issuing from the template makes a form for the worker, titled after the template,
            // with one item for each template item.
            var form = Created<DebitFormDTO>(forms.CreateWithTemplate(HostFixture.Worker, template.Code));
            Assert.Equal(new object[] { HostFixture.Worker, "Starter kit" }, new object[] { form.ReceiverEmployeeCode, form.FormTitle });

            var items = _host.Controller<EmployeeDebitFormItemController>("employees/81/debits/1/items");
            var item = Items<DebitFormItemDTO>(items.Get(HostFixture.Worker, form.Code)).Single();
            // The item takes the template item's name and quantity and begins today.
            Assert.Equal(new object[] { "Work laptop", 1, DateTime.Today }, new object[] { item.Name, item.Quantity, item.BeginDate });
            Assert.IsType<OkResult>(items.PatchMaterialValue(HostFixture.Worker, form.Code, item.Code, laptopColour.Code, "Black"));
            // The patched value is stored on the material instance behind the item, which this
            // query finds by the item's instance code.
            Assert.Equal("Black", Dorlevel.HR.DataAccess.HRSession.Run(s => s.QueryOver<DebitMaterialInstanceValueDTO>().List().Single(v => v.InstanceCode == item.DebitMaterialInstanceCode).Name));

            var mine = Items<DebitFormAllDTO>(_host.Controller<DebitMaterialController>("debit_materials/mine").GetMine()).Single();
            // A null EndDate means the item is still held.
            Assert.Equal(new object[] { "Laptop", "Work laptop", null }, new object[] { mine.MaterialName, mine.ItemName, mine.EndDate });
            var team = Items<DebitSubEmployeeFormAllDTO>(_host.Controller<DebitMaterialController>("debit_materials/my_team", "manager").GetMyTeam()).Single();
            Assert.Equal("Ece Arslan", team.SubEmployeeNameSurname);

            // The form belongs to the worker: under the manager's route it is not found.
            Assert.IsType<NotFoundResult>(_host.Controller<EmployeeDebitFormController>("employees/80/debits").PatchTakeAllBack(HostFixture.Manager, form.Code, DateTime.Today));
            // Taking one item back sets its end date, which then shows in the worker's own list.
            Assert.IsType<OkResult>(items.PatchTakeBack(HostFixture.Worker, form.Code, item.Code, DateTime.Today.AddDays(3)));
            Assert.Equal(DateTime.Today.AddDays(3), Items<DebitFormAllDTO>(_host.Controller<DebitMaterialController>("debit_materials/mine").GetMine()).Single().EndDate);
        }

        [Fact]
        public void Taking_a_whole_form_back_leaves_items_already_returned_on_their_own_date()
        {
            var material = Created<DebitMaterialDTO>(_host.Controller<DebitMaterialController>("debit_materials").Post(new DebitMaterialDTO { Name = "Phone" }));
            var forms = _host.Controller<EmployeeDebitFormController>("employees/80/debits");
            var form = Created<DebitFormDTO>(forms.Post(HostFixture.Manager, new DebitFormDTO { ReceiverEmployeeCode = HostFixture.Manager, FormTitle = "Phones", Status = 0 }));
            // A form whose receiver differs from the employee in the call is refused with
            // BadRequest.
            Assert.IsType<BadRequestResult>(forms.Post(HostFixture.Manager, new DebitFormDTO { ReceiverEmployeeCode = HostFixture.Worker }));
            var items = _host.Controller<EmployeeDebitFormItemController>("employees/80/debits/1/items");
            var first = Created<DebitNewFormItemDTO>(items.Post(HostFixture.Manager, form.Code, new DebitNewFormItemDTO { DebitFormCode = form.Code, DebitMaterialCode = material.Code, Quantity = 1 }));
            var second = Created<DebitNewFormItemDTO>(items.Post(HostFixture.Manager, form.Code, new DebitNewFormItemDTO { DebitFormCode = form.Code, DebitMaterialCode = material.Code, Quantity = 2 }));

            // The first item is returned on its own one day ahead. Taking the whole form back five
            // days ahead sets the date only on the item still out, so the two end dates differ.
            items.PatchTakeBack(HostFixture.Manager, form.Code, first.Code, DateTime.Today.AddDays(1));
            Assert.IsType<OkResult>(forms.PatchTakeAllBack(HostFixture.Manager, form.Code, DateTime.Today.AddDays(5)));

            var back = Items<DebitFormItemDTO>(items.Get(HostFixture.Manager, form.Code)).ToDictionary(i => i.Code, i => i.EndDate);
            Assert.Equal(DateTime.Today.AddDays(1), back[first.Code]);
            Assert.Equal(DateTime.Today.AddDays(5), back[second.Code]);
        }

        [Fact]
        public void A_put_under_another_employee_leaves_the_form_with_its_receiver()
        {
            var form = Created<DebitFormDTO>(_host.Controller<EmployeeDebitFormController>("employees/81/debits").Post(HostFixture.Worker, new DebitFormDTO { ReceiverEmployeeCode = HostFixture.Worker, FormTitle = "Keys", Status = 0 }));
            var put = _host.Controller<EmployeeDebitFormController>("employees/80/debits/" + form.Code).Put(HostFixture.Manager, form.Code, new DebitFormDTO { Code = form.Code, ReceiverEmployeeCode = HostFixture.Manager, FormTitle = "Taken", Status = 0 });
            // The put under the manager answers Created with a new code, while the stored form
            // keeps its receiver and title.
            Assert.NotEqual(form.Code, Created<DebitFormDTO>(put).Code);
            var stored = Dorlevel.HR.DataAccess.HRSession.Run(s => s.Get<DebitFormDTO>(form.Code));
            Assert.Equal(new object[] { HostFixture.Worker, "Keys" }, new object[] { stored.ReceiverEmployeeCode, stored.FormTitle });
        }

        [Fact]
        public void Advance_checks_the_amount_in_use_the_currency_and_the_date_of_the_month()
        {
            // Built directly rather than resolved from the host.
            var advances = new Dorlevel.HR.Business.Payroll.EmployeeDebtAdvanceBusiness();
            var day = new DateTime(2031, 4, 10);
            // This 600 request in the month is what the later amount and count checks measure
            // against.
            advances.AddRequest(new EmployeeDebitRequestDTO { EmployeeId = HostFixture.Manager, RequestedDate = day, RequestedAmount = 600m, RequestedCurrency = (int)CurrencyTypeEnum.TL, DebitType = 1 });
            var next = new EmployeeDebitRequestDTO { EmployeeId = HostFixture.Manager, RequestedDate = day.AddDays(5), RequestedAmount = 500m, RequestedCurrency = (int)CurrencyTypeEnum.TL };
            // AdvanceMaxAmount is shared by the whole process, so it is reset in finally to keep
            // other tests from seeing 1000.
            Dorlevel.HR.Lib.SettingsHelper.Instance.AdvanceMaxAmount = 1000m;
            try
            {
                // 600 in use plus 500 is 1100, over 1000, so it is refused. With 400 the total is
                // exactly 1000 and it is allowed, so the limit is inclusive.
                Assert.False(advances.CheckAdvancaMaxUsage(next));
                next.RequestedAmount = 400m;
                Assert.True(advances.CheckAdvancaMaxUsage(next));
            }
            finally { Dorlevel.HR.Lib.SettingsHelper.Instance.AdvanceMaxAmount = 0; }
            // With one request already in the same month, the count check fails.
            Assert.False(advances.CheckAdvanceRequestMaxCount(next));
            Assert.Equal("", advances.CheckCurrencyType(next));
            Assert.Equal("", advances.CheckAdvanceRequestDate(next));
            // In TL, five days after the first request, both checks pass. Switching to EUR and
            // moving back to the first request's day makes both return a message.
            next.RequestedCurrency = (int)CurrencyTypeEnum.EUR;
            next.RequestedDate = day;
            Assert.NotEqual("", advances.CheckCurrencyType(next));
            Assert.NotEqual("", advances.CheckAdvanceRequestDate(next));
            // Another month is not counted.
            next.RequestedDate = day.AddMonths(1);
            Assert.True(advances.CheckAdvanceRequestMaxCount(next));
        }

        [Fact]
        public void An_advance_request_starts_its_approval_and_is_read_edited_and_deleted()
        {
            // An approval definition for new advances, active since yesterday, with one supervisor
            // step, so adding a request creates an approval instance.
            HostFixture.Save(new ApprovalDefEntity { Id = 900, ProcessTypeId = ApprovalProcessTypeEnum.NewWorkAdvance, BeginDate = DateTime.Today.AddDays(-1) });
            HostFixture.Save(new ApprovalDefStepEntity { Id = 9000, ApprovalDefId = 900, OrderNo = 1, RoleId = ApprovalRoleEnum.Supervisor, ApprovalTypeId = ApprovalTypeEnum.All });
            var advance = _host.Controller<AdvanceController>("advance/me/requests");
            // No employee or date is set; the me route fills in the signed-in worker, as the
            // read-back shows.
            var request = new EmployeeDebitRequestDTO { RequestedAmount = 1500m, RequestedCurrency = (int)CurrencyTypeEnum.USD, RequestReason = "Rent", RequestedInstallmentCount = 3 };
            Assert.Equal(HttpStatusCode.Created, Assert.IsType<StatusCodeResult>(advance.AddAdvanceRequest(request)).StatusCode);

            var mine = Items<EmployeeDebitRequestDTO>(advance.GetAdvanceRequests()).Single();
            // The new request has status 0, its currency shown by name, and the Advance debit
            // type.
            Assert.Equal(new object[] { HostFixture.Worker, 1500m, "USD", 0, (int)DebitTypeEnum.Advance }, new object[] { mine.EmployeeId, mine.RequestedAmount, mine.CurrencyTypeDisplay, mine.Status, mine.DebitType });
            // The approval master is found by matching its process object id to the request's
            // code.
            var process = Dorlevel.HR.DataAccess.HRSession.Run(s => s.QueryOver<Dorlevel.HR.DTO.Approval.ApprovalInsMasterDTO>().List().Single(m => m.ProcessObjectId == mine.Code));
            Assert.Equal(new object[] { ApprovalProcessTypeEnum.NewWorkAdvance, HostFixture.Worker }, new object[] { process.ProcessTypeId, process.EmployeeId });

            // A second request in the same month is refused (one a month by default).
            Assert.Throws<Exception>(() => advance.AddAdvanceRequest(new EmployeeDebitRequestDTO { RequestedAmount = 10m, RequestedDate = DateTime.Today.AddDays(1) }));

            // The read-back object is edited and sent to update with DebitTypeEnum set; the amount
            // change then shows on a fresh read.
            mine.RequestedAmount = 1200m;
            mine.DebitTypeEnum = DebitTypeEnum.Advance;
            advance.UpdateAdvanceRequest(mine);
            Assert.Equal(1200m, Assert.IsType<OkNegotiatedContentResult<EmployeeDebitRequestDTO>>(advance.GetAdvanceRequest(mine.Code)).Content.RequestedAmount);
            // The currency list offers three entries whose values are the enum values as strings.
            Assert.Equal(new[] { "0", "1", "2" }, Items<Dorlevel.HR.DTO.General.SelectListItemDto>(_host.Controller<AdvanceController>("advance/currency").GetCurrencies()).Select(c => c.Value));

            // Deleting answers OK, the request is no longer found, and its approval master is
            // marked Canceled.
            Assert.Equal(HttpStatusCode.OK, Assert.IsType<StatusCodeResult>(advance.DeleteAdvanceRequest(mine.Code)).StatusCode);
            Assert.IsType<NotFoundResult>(advance.GetAdvanceRequest(mine.Code));
            Assert.Equal(ApprovalStatusEnum.Canceled, Dorlevel.HR.DataAccess.HRSession.Run(s => s.Get<Dorlevel.HR.DTO.Approval.ApprovalInsMasterDTO>(process.Id)).Status);
        }
    }
}
