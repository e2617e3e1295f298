using System;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Enums;

namespace Dorlevel.HR.DTO.EmpDebit
{
    public class EmployeeDebitRequestDTO : IHRDTO
    {
        public string EmployeeId { get; set; }
        public DateTime RequestedDate { get; set; }
        public DateTime RequestDate { get; set; }
        public int DebitType { get; set; }
        public int RequestedCurrency { get; set; }
        public string RequestedAmount { get; set; }
        public string DebitTypeEnum { get; set; }
    }
}
