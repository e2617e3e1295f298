/*
 * Groups the selectable payroll periods, the payroll agreement, a WinUserPasswordBP string and a
 * flag for whether the payroll may be viewed.
 */
using System;
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.Finance
{
    [Serializable]
    public class PayrollDTO : IHRDTO
    {
        #region " PROPERTIES "
        public IList<PeriodInfoDTO> PayrollPeriods { get; set; }

        public PayrollAgreementDTO PayrollAgreement { get; set; }

        public string WinUserPasswordBP { get; set; }

        public bool CanViewPayroll { get; set; }
            
        #endregion
    }
}
