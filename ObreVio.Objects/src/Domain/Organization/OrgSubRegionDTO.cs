/*
 * Sub region record placed under a main region by MainRegionCode and an optional MainRegion. It
 * carries the same four location levels as OrgMainRegionDTO, with each object declared before its
 * code.
 */
using System;
using ObreVio.Objects.Domain.Geographical;
using ObreVio.Objects.Enums;

namespace ObreVio.Objects.Domain.Organization
{
    [Serializable]
    public class OrgSubRegionDTO : IHRDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }

        public string MainRegionCode { get; set; }
        public OrgMainRegionDTO MainRegion { get; set; }


        public CountryDTO Country { get; set; }
        public int? CountryCode { get; set; }

        public CityDTO City { get; set; }
        public string CityCode { get; set; }

        public TownDTO Town { get; set; }
        public int? TownCode { get; set; }

        public LocalityDTO Locality { get; set; }
        public int? LocalityCode { get; set; }

        public string Optional1 { get; set; }

        public string Optional2 { get; set; }

        public int EntityId { get; set; }
        /// <summary>
        /// Only this property is virtual here, so a derived class may override NoAutoEntityId
        /// alone.
        /// </summary>
        public virtual bool NoAutoEntityId { get; set; }

        public YesNoEnum? AsGeneral { get; set; }
    }
}
