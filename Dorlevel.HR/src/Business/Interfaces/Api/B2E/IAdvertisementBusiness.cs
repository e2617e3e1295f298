/*
 * Advertisement calls for B2E: a published list read from an untyped selfService argument, and the
 * view data for one employee.
 */
using ObreVio.Objects.UI.ViewData;

namespace Dorlevel.HR.Business.Interfaces.Api.B2E
{
    public interface IAdvertisementBusiness
    {
        object GetPublishedAdvertisementList(object selfService);
        B2EAdvertisementViewData GetB2EViewData(int employeeId);
    }
}
