/*
 * Records whether one employee confirmed the payroll agreement for a given year and month, keyed
 * by Id.
 */
using System;

namespace ObreVio.Objects.Domain.Finance
{
    [Serializable]
    public class PayrollAgreementDTO : IHRDTO
    {
        #region " PROPERTIES "
        public int Id { get; set; }

        public int EmployeeId { get; set; }

        public int Year { get; set; }

        public int Month { get; set; }

        public bool Confirmation { get; set; }

        #endregion
    }
}
