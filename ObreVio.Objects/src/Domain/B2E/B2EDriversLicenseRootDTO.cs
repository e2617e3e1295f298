/*
 * Pairs a Real and a Temp licence record for one employee code, with a FromReal flag. Each record
 * also carries its own EmployeeId.
 */
using ObreVio.Objects.Domain.Base;
using System;

namespace ObreVio.Objects.Domain.B2E
{
    [Serializable]
    public class B2EDriversLicenseRootDTO : IHRDTO
    {
        public int EmployeeCode { get; set; }

        public bool FromReal { get; set; }

        public B2EDriversLicenseDTO Real { get; set; }

        public B2EDriversLicenseDTO Temp { get; set; }
    }
}
