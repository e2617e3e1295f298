/*
 * Stores, edits and deletes an employee's advance requests through HRSession, and offers the
 * checks a caller runs before saving. The checks are independent: the maximum amount and count
 * return bool, while the currency and date checks return a translated message or an empty string
 * when they pass. All four checks compare against Others, which holds the same employee's requests
 * in the request's calendar month, leaving out the request itself. AdvanceBusiness reuses the
 * internal Requests and WithCurrency helpers to serve a paged list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.Framework.Resource;
using Dorlevel.HR.Business.Interfaces.Api.Finance;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.DTO.EmpDebit;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Lib;
using Dorlevel.HR.Resource;
using NHibernate;
using NHibernate.Criterion;
using ObreVio.Objects.Enums;
using ObreVio.Objects.UI;

namespace Dorlevel.HR.Business.Payroll
{
    /// <summary>
    /// Advance (debit) requests of the signed-in employee: stored with status 0 (waiting; 1 = handed
    /// to pre-accounting), checked against the amount in use, the currency, the date and the count
    /// per month (SettingsHelper).
    /// </summary>
    public class EmployeeDebtAdvanceBusiness : IDisposable
    {
        public int AddRequest(EmployeeDebitRequestDTO advanceRequest)
        {
            return HRSession.Run(s =>
            {
                // The new key is the highest stored Code plus one, taken inside the same session
                // as the save. On an empty table Max returns null, so the first request gets Code
                // 1.
                var max = s.CreateCriteria<EmployeeDebitRequestDTO>().SetProjection(Projections.Max("Code")).UniqueResult();
                advanceRequest.Code = (max == null ? 0 : Convert.ToInt32(max)) + 1;
                // DebitTypeEnum is kept in step with the numeric DebitType, here and again in
                // EditRequest.
                advanceRequest.DebitTypeEnum = (DebitTypeEnum)advanceRequest.DebitType;
                s.Save(advanceRequest);
                return advanceRequest.Code;
            }, true);
        }

        /// <summary>The amounts in use in the request's currency and month, with this one, stay within the maximum.</summary>
        public bool CheckAdvancaMaxUsage(EmployeeDebitRequestDTO dto)
        {
            // A maximum of 0 or below turns the limit off. Example: with a maximum of 1000,
            // same-currency requests of 600 and this one at 300, the total is 900 and the request
            // passes; at 500 it would be 1100 and fail.
            var max = SettingsHelper.Instance.AdvanceMaxAmount;
            return max <= 0 || Others(dto).Where(r => r.RequestedCurrency == dto.RequestedCurrency).Sum(r => r.RequestedAmount) + dto.RequestedAmount <= max;
        }

        /// <summary>Requests of one month are added to those of the same currency only.</summary>
        public string CheckCurrencyType(EmployeeDebitRequestDTO dto)
        {
            // Fails as soon as any other request in the month uses a different currency, so a
            // month can hold only one currency.
            return Others(dto).Any(r => r.RequestedCurrency != dto.RequestedCurrency) ? NLanguageResource.Translate(LangEmployee.LblCurrencyTypeDiffers) : string.Empty;
        }

        /// <summary>Each request of the employee is for another date.</summary>
        public string CheckAdvanceRequestDate(EmployeeDebitRequestDTO dto)
        {
            // Only the date part is compared, so two requests on the same day at different times
            // still clash.
            return Others(dto).Any(r => r.RequestedDate.Date == dto.RequestedDate.Date) ? NLanguageResource.Translate(LangEmployee.LblRequestDateExists) : string.Empty;
        }

        public bool CheckAdvanceRequestMaxCount(EmployeeDebitRequestDTO dto)
        {
            // Others never includes this request, so the count is of the requests already there.
            // Example: with a limit of 2 and two other requests in the month, 2 < 2 is false and
            // the request is refused.
            return Others(dto).Count < SettingsHelper.Instance.AdvanceMaxCountInMonth;
        }

        public System.Web.Mvc.SelectList GetCurrenciesAsSelectList(string selectedValue)
        {
            // Each option has the enum's numeric value as Value and its name as Text, so
            // selectedValue must be given as the number in text form.
            var items = Enum.GetValues(typeof(CurrencyTypeEnum)).Cast<CurrencyTypeEnum>()
                .Select(c => new System.Web.Mvc.SelectListItem { Value = ((int)c).ToString(), Text = c.ToString() }).ToList();
            return new System.Web.Mvc.SelectList(items, "Value", "Text", selectedValue);
        }

        public EmployeeDebitRequestDTO GetRequestWithCurrencyTypeDisplay(int id)
        {
            return WithCurrency(HRSession.Run(s => s.Get<EmployeeDebitRequestDTO>(id)));
        }

        public void EditRequest(EmployeeDebitRequestDTO advanceRequest)
        {
            HRSession.Write(s =>
            {
                // Only the stored row is changed. It must exist and belong to the same employee,
                // so a request cannot be moved to another employee this way.
                var current = s.Get<EmployeeDebitRequestDTO>(advanceRequest.Code);
                if (current == null || current.EmployeeId != advanceRequest.EmployeeId)
                    throw new KeyNotFoundException("Advance request " + advanceRequest.Code + " not found.");
                // Only these request fields are copied; Code, EmployeeId and every field not
                // listed here keep their stored values.
                current.RequestedAmount = advanceRequest.RequestedAmount;
                current.RequestedCurrency = advanceRequest.RequestedCurrency;
                current.RequestedDate = advanceRequest.RequestedDate;
                current.RequestReason = advanceRequest.RequestReason;
                current.RequestedInstallmentCount = advanceRequest.RequestedInstallmentCount;
                current.DebitType = advanceRequest.DebitType;
                current.DebitTypeEnum = (DebitTypeEnum)advanceRequest.DebitType;
                s.Update(current);
            });
        }

        public void DeleteRequest(int id)
        {
            HRSession.Write(s =>
            {
                var current = s.Get<EmployeeDebitRequestDTO>(id);
                if (current == null)
                    throw new KeyNotFoundException("Advance request " + id + " not found.");
                // A request that goes away ends its running approval.
                new Approval.ApprovalBusiness(ApprovalProcessTypeEnum.NewWorkAdvance, id).CancelProcess(s);
                s.Delete(current);
            });
        }

        internal static IList<EmployeeDebitRequestDTO> Requests(ISession s, int employeeId)
        {
            return s.CreateCriteria<EmployeeDebitRequestDTO>().Add(Restrictions.Eq("EmployeeId", employeeId)).List<EmployeeDebitRequestDTO>();
        }

        internal static EmployeeDebitRequestDTO WithCurrency(EmployeeDebitRequestDTO dto)
        {
            // Enum.ToString gives the member name, or just the number when RequestedCurrency
            // matches no member. A null dto is passed through unchanged.
            if (dto != null)
                dto.CurrencyTypeDisplay = ((CurrencyTypeEnum)dto.RequestedCurrency).ToString();
            return dto;
        }

        /// <summary>The employee's other requests for the same month.</summary>
        private static List<EmployeeDebitRequestDTO> Others(EmployeeDebitRequestDTO dto)
        {
            // All of the employee's requests are loaded, then filtered in memory by year and
            // month. Leaving out the same Code stops an edited request from counting against
            // itself.
            return HRSession.Run(s => Requests(s, dto.EmployeeId)
                .Where(r => r.Code != dto.Code && r.RequestedDate.Year == dto.RequestedDate.Year && r.RequestedDate.Month == dto.RequestedDate.Month).ToList());
        }

        public void Dispose() { }
    }

    public class AdvanceBusiness : IAdvanceBusiness
    {
        public IPagedResult<EmployeeDebitRequestDTO> GetAdvanceRequests(int employeeId, FilterDTO filter)
        {
            // The paging runs over a list that is already fully loaded, newest RequestDate first.
            var items = HRSession.Run(s => EmployeeDebtAdvanceBusiness.Requests(s, employeeId).Select(EmployeeDebtAdvanceBusiness.WithCurrency).ToList());
            return HRSession.Page(items, filter, new NOrder("RequestDate", NOrderDir.Desc));
        }
    }
}
