/*
 * Company code and title pair, derived from the KVKKDTO base.
 */
using System;

namespace KVKK.Objects.Domain.Common
{
    public class CompanyDTO : KVKKDTO
    {
        public String Company { get; set; }

        public String Title { get; set; }
    }
}
