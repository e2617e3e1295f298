/*
 * Business contract for PromotionReasonDTO records keyed by string, adding nothing to
 * IBaseBusiness.
 */
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.Common;

namespace Dorlevel.HR.Business.Interfaces.Common
{
    public interface IPromotionReasonBusiness : IBaseBusiness<PromotionReasonDTO, string>
    {

    }
}
