/*
 * A main region identified by Code and placed in a city by CityCode, with two optional fields and
 * a Languages list; SubRegionDTO refers to it through MainRegionCode.
 */
using System.Collections.Generic;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Organization
{
    public class MainRegionDTO : IHRDTO
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string CityCode { get; set; }
        public string Optional1 { get; set; }
        public string Optional2 { get; set; }
        public IList<MultiLanguageDTO> Languages { get; set; }
    }
}
