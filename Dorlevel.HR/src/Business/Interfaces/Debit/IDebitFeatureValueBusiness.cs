/*
 * Business contract for DebitFeatureValueDTO records keyed by int, adding an existence check that
 * takes the feature code first and the value code second.
 */
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.Debit;

namespace Dorlevel.HR.Business.Interfaces.Debit
{
    public interface IDebitFeatureValueBusiness : IBaseBusiness<DebitFeatureValueDTO, int>
    {
        bool IsExistsByFeature(int featureCode, int code);
    }
}
