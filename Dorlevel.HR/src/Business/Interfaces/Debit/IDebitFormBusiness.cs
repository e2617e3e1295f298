/*
 * Business contract for DebitFormDTO records keyed by int, adding an existence check and an
 * untyped read by receiving employee, taking back every item on one date, and creating a form from
 * a debit template for an employee.
 */
using System;
using Dorlevel.HR.Business.Interfaces;
using Dorlevel.HR.DTO.Debit;
using Dorlevel.HR.DTO.General;

namespace Dorlevel.HR.Business.Interfaces.Debit
{
    public interface IDebitFormBusiness : IBaseBusiness<DebitFormDTO, int>
    {
        bool IsExistsByReceiverEmployeeId(int debitFormCode, int employeeId);
        object GetByReceiverEmployeeId(int code, int employeeId, ExpandableFilterDTO p2);
        void TakeAllItemsBack(int code, DateTime takeBackDate);
        DebitFormDTO CreateWithDebitTemplate(int debitTemplateCode, int employeeId);
    }
}
