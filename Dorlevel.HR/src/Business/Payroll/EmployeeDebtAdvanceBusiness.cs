using System;
using Dorlevel.HR.DTO.EmpDebit;

namespace Dorlevel.HR.Business.Payroll
{
    public class EmployeeDebtAdvanceBusiness
    {
    
        public object AddRequest(EmployeeDebitRequestDTO advanceRequest) { throw new System.NotImplementedException(); }
        public bool CheckAdvancaMaxUsage(EmployeeDebitRequestDTO dto) { throw new System.NotImplementedException(); }
        public object CheckCurrencyType(EmployeeDebitRequestDTO dto) { throw new System.NotImplementedException(); }
        public object CheckAdvanceRequestDate(EmployeeDebitRequestDTO dto) { throw new System.NotImplementedException(); }
        public bool CheckAdvanceRequestMaxCount(EmployeeDebitRequestDTO dto) { throw new System.NotImplementedException(); }
        public object GetCurrenciesAsSelectList(string p0) { throw new System.NotImplementedException(); }
        public object GetRequestWithCurrencyTypeDisplay(int id) { throw new System.NotImplementedException(); }
        public void EditRequest(EmployeeDebitRequestDTO advanceRequest) { throw new System.NotImplementedException(); }
        public void DeleteRequest(int id) { throw new System.NotImplementedException(); }
    }
}
