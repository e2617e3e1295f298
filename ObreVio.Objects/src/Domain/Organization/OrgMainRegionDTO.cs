/*
 * Main region record placed in geography at four levels: country, city, town and locality. Each
 * level is a code plus an optional loaded object.
 */
using System;
using ObreVio.Objects.Domain.Geographical;
using ObreVio.Objects.Enums;

namespace ObreVio.Objects.Domain.Organization
{
    [Serializable]
    public class OrgMainRegionDTO : IHRDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }

        public int? CountryCode { get; set; }
        public CountryDTO Country { get; set; }

        /// <summary>
        /// CityCode is a string, while the other three location codes are nullable ints.
        /// </summary>
        public string CityCode { get; set; }
        public CityDTO City { get; set; }

        public int? TownCode { get; set; }
        public TownDTO Town { get; set; }

        public int? LocalityCode { get; set; }
        public LocalityDTO Locality { get; set; }

        public string Optional1 { get; set; }

        public string Optional2 { get; set; }

        public YesNoEnum? AsGeneral { get; set; }
        public int EntityId { get; set; }
        public bool NoAutoEntityId { get; set; }

    }
}
