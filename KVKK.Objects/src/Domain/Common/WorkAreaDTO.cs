/*
 * Work area record pairing a numeric area number with its name.
 */
using System;

namespace KVKK.Objects.Domain.Common
{
    public class WorkAreaDTO : KVKKDTO
    {
        public Int32 AreaNr { get; set; }

        public String Name { get; set; }
    }
}
