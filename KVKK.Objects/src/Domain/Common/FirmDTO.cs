/*
 * Firm record pairing a numeric firm code with its name.
 */
using System;

namespace KVKK.Objects.Domain.Common
{
    public class FirmDTO : KVKKDTO
    {
        public Int32 FirmCode { get; set; }

        public String Name { get; set; }
    }
}
