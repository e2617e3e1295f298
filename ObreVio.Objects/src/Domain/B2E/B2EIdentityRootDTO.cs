/*
 * Holds Real and Temp copies of an identity record, plus a FromReal flag.
 */
using System;

namespace ObreVio.Objects.Domain.B2E
{
    [Serializable]
    public class B2EIdentityRootDTO : IHRDTO
    {
        public bool FromReal { get; set; }
        public B2EIdentityDTO Real { get; set; }
        public B2EIdentityDTO Temp { get; set; }
    }
}
