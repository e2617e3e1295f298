/*
 * Business classes for the geographical reference tables, each built on BaseBusiness with Code as
 * its key name; the city class uses a string key, while country, locality and town use an int key.
 */
using System.Collections.Generic;
using Dorlevel.HR.Business.Interfaces.Geographical;
using Dorlevel.HR.Business;
using ObreVio.Objects.Domain.Geographical;

namespace Dorlevel.HR.Business.Geographical
{
    public class CityBusiness : BaseBusiness<CityDTO, string>, ICityBusiness
    {
        public CityBusiness() : base("Code") { }
    }

    public class CountryBusiness : BaseBusiness<CountryDTO, int>, ICountryBusiness
    {
        public CountryBusiness() : base("Code") { }
    }

    public class LocalityBusiness : BaseBusiness<LocalityDTO, int>, ILocalityBusiness
    {
        public LocalityBusiness() : base("Code") { }
    }

    public class TownBusiness : BaseBusiness<TownDTO, int>, ITownBusiness
    {
        public TownBusiness() : base("Code") { }
    }
}
