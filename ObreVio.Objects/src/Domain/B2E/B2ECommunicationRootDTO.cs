/*
 * Pairs a Real and a Temp communication record with a FromReal flag. The employee code sits inside
 * each record rather than here.
 */
using ObreVio.Objects.Domain.Base;
using System;

namespace ObreVio.Objects.Domain.B2E
{
    [Serializable]
    public class B2ECommunicationRootDTO : IHRDTO
    {
        public bool FromReal { get; set; }

        public B2ECommunicationDTO Real { get; set; }

        public B2ECommunicationDTO Temp { get; set; }
    }
}
