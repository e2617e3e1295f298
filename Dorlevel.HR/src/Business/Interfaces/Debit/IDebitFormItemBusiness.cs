using System;
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.Debit;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Debit;

namespace Dorlevel.HR.Business.Interfaces.Debit
{
    public interface IDebitFormItemBusiness : IBaseBusiness<DebitFormItemDTO, int>
    {
        object GetById(int id);
        object GetByForm(int code, int debitFormCode, ExpandableFilterDTO p2);
        object CreateNewFormItemAndGetId(DebitNewFormItemDTO debitFormItem);
        bool IsExistsByForm(int code, int debitFormCode);
        void SetInstanceValue(object instanceCode, int valueCode, string value);
        void TakeBack(int code, DateTime takeBackDate);
    }
}
