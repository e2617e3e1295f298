/*
 * Personal information calls for one employee: sending a change mail when a temp record exists,
 * and building the B2E view data.
 */
using ObreVio.Objects.UI.ViewData;

namespace Dorlevel.HR.Business.Interfaces.Api.B2E
{
    public interface IB2EPersonalInformationBusiness
    {
        void SendChangeMailIfTempExists(int employeeId);
        B2EPersonalInformationViewData GetB2EViewData(int employeeId);
    }
}
