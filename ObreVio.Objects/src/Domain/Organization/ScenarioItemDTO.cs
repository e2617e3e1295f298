/*
 * One organization row for display, with main region, sub region, department, section, position
 * and unit names, a grade number value, a level and a Selected value, each labelled for display
 * except Id and Selected.
 */
using System;
using ObreVio.Objects.Enums;
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Domain.Organization
{
    #region " SCENARIO ITEM MODEL "
    [Serializable]
    public class ScenarioItemDTO : IHRDTO
    {
        #region " PROPERTIES "
        public int Id { get; set; }

        [LDisplay("MainRegion")]
        public string MainRegionName { get; set; }

        [LDisplay("SubRegion")]
        public string SubRegionName { get; set; }

        [LDisplay("Department")]
        public string DepartmentName { get; set; }

        [LDisplay("Section")]
        public string SectionName { get; set; }

        [LDisplay("Position")]
        public string PositionName { get; set; }

        [LDisplay("Unit")]
        public string UnitName { get; set; }

        [LDisplay("GradeNumberValue")]
        public int GradeNumberValue { get; set; }

        [LDisplay("Level")]
        public int Level { get; set; }

        /// <summary>
        /// Selected is an integer, like EmployeeDepartmentPositionDTO.Selected, not a bool as in
        /// SelectListItemDTO.
        /// </summary>
        public int Selected { get; set; }

        #endregion
    }
    #endregion
}
