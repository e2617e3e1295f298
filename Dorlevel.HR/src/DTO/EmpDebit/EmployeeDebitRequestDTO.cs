using System;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Enums;

namespace Dorlevel.HR.DTO.EmpDebit
{
    public class EmployeeDebitRequestDTO : IHRDTO
    {
        public int EmployeeId { get; set; }
        public DateTime RequestedDate { get; set; }
        public DateTime RequestDate { get; set; }
        public int DebitType { get; set; }
        public int RequestedCurrency { get; set; }
        public decimal RequestedAmount { get; set; }
        public DebitTypeEnum DebitTypeEnum { get; set; }
    }
}
