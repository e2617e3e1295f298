/*
 * Grade record with a code, a name and an integer NumberValue, plus the same optional, general and
 * entity fields as the other organization records.
 */
using System;
using ObreVio.Objects.Domain.Organization;
using ObreVio.Objects.Enums;

namespace ObreVio.Objects.Domain.Organization
{
    [Serializable]
    public class OrgGradeDTO : IHRDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public int NumberValue { get; set; }

        public string Optional1 { get; set; }

        public string Optional2 { get; set; }

        public YesNoEnum? AsGeneral { get; set; }
        public int EntityId { get; set; }
        public bool NoAutoEntityId { get; set; }
    }
}
