/*
 * Absence type operations: the base contract for AbsenceTypeDTO with int keys, plus a list call
 * that returns an untyped object.
 */
using Dorlevel.HR.Business.Interfaces;
using ObreVio.Objects.Domain.Absentee;

namespace Dorlevel.HR.Business.Interfaces.Absence
{
    public interface IAbsenceTypeBusiness : IBaseBusiness<AbsenceTypeDTO, int>
    {
        object GetAbsenceTypeList();
    }
}
