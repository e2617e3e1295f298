/*
 * Driver's licence calls in B2E: a root list per employee, reads of a temp or a real record by id,
 * and writes of temp records through SaveTemp, SaveTempFromReal and UpdateTemp.
 */
using ObreVio.Objects.Domain.B2E;

namespace Dorlevel.HR.Business.Interfaces.Api.B2E
{
    public interface IB2EDriversLicenseBusiness
    {
        object GetRootListByEmployeeId(int employeeId);
        object GetTempById(int id);
        void SaveTemp(B2EDriversLicenseDTO temp);
        void SaveTempFromReal(B2EDriversLicenseDTO temp);
        void UpdateTemp(B2EDriversLicenseDTO temp);
        object GetRealById(int id);
    }
}
