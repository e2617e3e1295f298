/*
 * Returns the web API product configuration as an untyped object.
 */
namespace Dorlevel.HR.Business.Interfaces.Api.Configuration
{
    public interface IConfigurationBusiness
    {
        object GetWebApiProductConf();
    }
}
