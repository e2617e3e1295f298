/*
 * Settings reads: one value by name, all settings, mobile settings, and the initial B2E language
 * setting from the database.
 */
namespace Dorlevel.HR.Business.Interfaces.Api.Settings
{
    public interface ISettingsBusiness
    {
        object GetValueByName(string key);
        object GetAll();
        object GetMobile();
        object GetB2EInitialLanguageSettingFromDB();
    }
}
