/*
 * Position record linked to a grade by GradeCode and to a unit by UnitCode, with optional Grade
 * and Unit objects kept beside the codes.
 */
using System;
using ObreVio.Objects.Enums;

namespace ObreVio.Objects.Domain.Organization
{
    [Serializable]
    public class OrgPositionDTO : IHRDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string JobDescription { get; set; }


        public string GradeCode { get; set; }

        public string Optional1 { get; set; }

        public string Optional2 { get; set; }

        public string UnitCode { get; set; }

        /// <summary>
        /// Inckey is a plain int, so it reads 0 until set.
        /// </summary>
        public int Inckey { get; set; }

        /// <summary>
        /// Nullable YesNoEnum, so null is kept apart from either answer.
        /// </summary>
        public YesNoEnum? Assistant { get; set; }

        public OrgUnitDTO Unit { get; set; }
        public OrgGradeDTO Grade { get; set; }

        public YesNoEnum? AsGeneral { get; set; }
        public int EntityId { get; set; }
        public bool NoAutoEntityId { get; set; }
    }
}
