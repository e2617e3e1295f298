/*
 * Serializable data carrier for one organizational section, which points to its parent sub-region
 * both by code and by an optional object reference.
 */
using ObreVio.Objects.Domain.Common;
using System;
using ObreVio.Objects.Enums;

namespace ObreVio.Objects.Domain.Organization
{
    /// <summary>
    /// Section, which belongs to a sub-region.
    /// </summary>
    [Serializable]
    public class OrgSectionDTO : IHRDTO
    {
        public System.Collections.Generic.IList<MultiLanguageDTO> Languages { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }

        public string Optional1 { get; set; }

        public string Optional2 { get; set; }

        /// <summary>
        /// SubRegionCode and SubRegion are independent auto-properties, so setting one never
        /// updates the other and callers must keep them consistent.
        /// </summary>
        public string SubRegionCode { get; set; }
        public OrgSubRegionDTO SubRegion { get; set; }
        public int Status { get; set; }

        public YesNoEnum? IsActive { get; set; }

        public YesNoEnum? AsGeneral { get; set; }
        public int EntityId { get; set; }
        public bool NoAutoEntityId { get; set; }
    }
}
