/*
 * Business contract for DebitTemplateItemDTO records keyed by int, adding an existence check that
 * takes the template code first and the item code second.
 */
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.Debit;

namespace Dorlevel.HR.Business.Interfaces.Debit
{
    public interface IDebitTemplateItemBusiness : IBaseBusiness<DebitTemplateItemDTO, int>
    {
        bool IsExistsByTemplate(int templateCode, int code);
    }
}
