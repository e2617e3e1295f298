/*
 * Reuses the code-name base for education levels, overriding both members with plain
 * auto-properties.
 */
using ObreVio.Objects.Domain.Base;
using System;
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Domain.Common
{
    [Serializable]
    public class EducationLevelDTO : CodeNameDTO, IHRDTO
    {
        public override int? Code { get; set; }

        public override string Name { get; set; }
    }
}
