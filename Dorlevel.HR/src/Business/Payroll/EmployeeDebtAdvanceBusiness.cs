using System;
using Dorlevel.HR.DTO.EmpDebit;

namespace Dorlevel.HR.Business.Payroll
{
    // Advance (debit) requests of the signed-in employee (issue 10 fills the rules).
    public class EmployeeDebtAdvanceBusiness : IDisposable
    {
    
        public int AddRequest(EmployeeDebitRequestDTO advanceRequest) { throw new System.NotImplementedException(); }
        public bool CheckAdvancaMaxUsage(EmployeeDebitRequestDTO dto) { throw new System.NotImplementedException(); }
        public string CheckCurrencyType(EmployeeDebitRequestDTO dto) { throw new System.NotImplementedException(); }
        public string CheckAdvanceRequestDate(EmployeeDebitRequestDTO dto) { throw new System.NotImplementedException(); }
        public bool CheckAdvanceRequestMaxCount(EmployeeDebitRequestDTO dto) { throw new System.NotImplementedException(); }
        public System.Web.Mvc.SelectList GetCurrenciesAsSelectList(string selectedValue) { throw new System.NotImplementedException(); }
        public EmployeeDebitRequestDTO GetRequestWithCurrencyTypeDisplay(int id) { throw new System.NotImplementedException(); }
        public void EditRequest(EmployeeDebitRequestDTO advanceRequest) { throw new System.NotImplementedException(); }
        public void DeleteRequest(int id) { throw new System.NotImplementedException(); }
        public void Dispose() { }
    }
}
