namespace Dorlevel.HR.Business.Interfaces.Integration
{
    public interface IIntegrationSettingsBusiness
    {
        object GetSelectList();
    }
}
