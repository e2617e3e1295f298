/*
 * Defines localized string lookup by key, offered as both a Get method and an indexer.
 */
using Microsoft.Extensions.Localization;

namespace ObreVio.B2E.UI.CustomLocalizationServices
{
    public interface IControllerLocalizerService
    {
        LocalizedString Get(string key);
        LocalizedString this[string key] { get; }
    }
}
