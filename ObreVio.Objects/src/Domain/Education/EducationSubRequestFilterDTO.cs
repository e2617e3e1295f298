/*
 * Filter over the organisation, pairing each level's code with its loaded DTO from main region
 * through sub region, section, department and unit down to position, plus an AllSubEmployees flag.
 */
using ObreVio.Objects.Domain.Organization;
using System;

namespace ObreVio.Objects.Domain.Education
{
    [Serializable]
    public class EducationSubRequestFilterDTO : IHRDTO
    {
        public bool AllSubEmployees { get; set; }
        public string MainRegionCode { get; set; }
        public OrgMainRegionDTO MainRegion { get; set; }
        public string SubRegionCode { get; set; }
        public OrgSubRegionDTO SubRegion { get; set; }
        public string SectionCode { get; set; }
        public OrgSectionDTO Section { get; set; }
        public string DepartmentCode { get; set; }
        public OrgDepartmentDTO Department { get; set; }
        public string UnitCode { get; set; }
        public OrgUnitDTO Unit { get; set; }
        public string PositionCode { get; set; }
        public PositionDTO Position { get; set; }
    }
}
