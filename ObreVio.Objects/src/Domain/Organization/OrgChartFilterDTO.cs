/*
 * Org chart filter with string codes for region, section, department, unit, position and group,
 * plus three display flags.
 */
using System;

namespace ObreVio.Objects.Domain.Organization
{
    [Serializable]
    public class OrgChartFilterDTO : IHRDTO
    {
        /// <summary>
        /// EmployeeId and Level are strings here, while MyTeamFilterDTO uses int for both.
        /// </summary>
        public string EmployeeId { get; set; }

        public string MainRegionCode { get; set; }

        public string SubRegionCode { get; set; }

        public string SectionCode { get; set; }

        public string DepartmentCode { get; set; }

        public string UnitCode { get; set; }

        public string PositionCode { get; set; }

        public string GroupCode { get; set; }

        public string Level { get; set; }

        public bool ShowPhoto { get; set; }

        public bool ShowEmptyNode { get; set; }

        public bool ShowFunctionalSupervisor { get; set; }
    }
}
