/*
 * Reuses the code-name base for university sections, overriding Code and Name with no attributes
 * of their own.
 */
using ObreVio.Objects.Domain.Base;
using System;

namespace ObreVio.Objects.Domain.Common
{
    [Serializable]
    public class UniversitySectionDTO : CodeNameDTO, IHRDTO
    {
        public override int? Code { get; set; }

        public override string Name { get; set; }
    }
}
