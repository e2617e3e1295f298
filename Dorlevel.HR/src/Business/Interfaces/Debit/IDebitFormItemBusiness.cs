/*
 * Business contract for DebitFormItemDTO records keyed by int, adding a read and an existence
 * check scoped to a form, a create that returns the new id, an instance value setter whose
 * instance code may be null, and a dated take-back.
 */
using System;
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.Debit;
using Dorlevel.HR.DTO.General;
using ObreVio.Objects.Domain.Debit;

namespace Dorlevel.HR.Business.Interfaces.Debit
{
    public interface IDebitFormItemBusiness : IBaseBusiness<DebitFormItemDTO, int>
    {
        DebitFormItemDTO GetByForm(int code, int debitFormCode, ExpandableFilterDTO filter);
        int CreateNewFormItemAndGetId(DebitNewFormItemDTO debitFormItem);
        bool IsExistsByForm(int code, int debitFormCode);
        void SetInstanceValue(int? instanceCode, int valueCode, string value);
        void TakeBack(int code, DateTime takeBackDate);
    }
}
