/*
 * Business contract for CountryDTO records keyed by int, adding nothing to IBaseBusiness.
 */
using Dorlevel.HR.Business.Interfaces;
using ObreVio.Objects.Domain.Geographical;

namespace Dorlevel.HR.Business.Interfaces.Geographical
{
    public interface ICountryBusiness : IBaseBusiness<CountryDTO, int>
    {

    }
}
