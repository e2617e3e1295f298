/*
 * Pairs a Real and a Temp body-size record for one employee code, with a FromReal flag beside
 * them.
 */
using ObreVio.Objects.Domain.Base;


namespace ObreVio.Objects.Domain.B2E
{
    public class B2EBodySizesRootDTO : IHRDTO
    {
        public int EmployeeCode { get; set; }

        public bool FromReal { get; set; }

        public B2EBodySizesDTO Real { get; set; }

        public B2EBodySizesDTO Temp { get; set; }
    }
}
