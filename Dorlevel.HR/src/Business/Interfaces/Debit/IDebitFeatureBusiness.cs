/*
 * Business contract for DebitFeatureDTO records keyed by int, adding nothing to IBaseBusiness.
 */
using Dorlevel.HR.Business.Interfaces;
using ObreVio.Objects.Domain.Debit;

namespace Dorlevel.HR.Business.Interfaces.Debit
{
    public interface IDebitFeatureBusiness : IBaseBusiness<DebitFeatureDTO, int>
    {

    }
}
