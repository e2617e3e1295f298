/*
 * Dashboard lists for B2E: birthdays, wedding anniversaries, starters, leavers and absentees for a
 * duration type, photos, and the logo returned as raw bytes.
 */
namespace Dorlevel.HR.Business.Interfaces.Api.B2E
{
    public interface IDashboardBusiness
    {
        object GetBirthdayList();
        object GetWeddingAnniversaryList();
        object GetWhoStartList(int durationType);
        object GetWhoQuitList(int durationType);
        object GetAbsentEmployeeList(int durationType);
        object GetPhotoList();
        byte[] GetB2ELogo();
    }
}
