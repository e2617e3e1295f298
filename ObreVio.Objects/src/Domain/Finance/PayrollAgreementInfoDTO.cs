/*
 * Pairs a description text with a confirmation flag for a payroll agreement.
 */
using System;

namespace ObreVio.Objects.Domain.Finance
{
    [Serializable]
    public class PayrollAgreementInfoDTO : IHRDTO
    {
        #region " PROPERTIES "
        public string Description { get; set; }

        public bool Confirmation { get; set; }
        #endregion
    }
}
