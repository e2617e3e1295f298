/*
 * Absence type reason operations on AbsenceTypeReasonDTO, plus an existence check that takes the
 * absence type id alongside the reason id.
 */
using Dorlevel.HR.Business.Interfaces;
using ObreVio.Objects.Domain.Absentee;

namespace Dorlevel.HR.Business.Interfaces.Absence
{
    public interface IAbsenceTypeReasonBusiness : IBaseBusiness<AbsenceTypeReasonDTO, int>
    {
        bool IsExistsByAbsenceType(int absenceTypeId, int absenceTypeReasonId);
    }
}
