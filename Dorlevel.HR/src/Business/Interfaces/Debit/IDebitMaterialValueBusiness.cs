/*
 * Business contract for DebitMaterialValueDTO records keyed by int, adding an existence check that
 * takes the material code first and the value code second.
 */
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.Debit;

namespace Dorlevel.HR.Business.Interfaces.Debit
{
    public interface IDebitMaterialValueBusiness : IBaseBusiness<DebitMaterialValueDTO, int>
    {
        bool IsExistsByMaterial(int materialCode, int code);
    }
}
