/*
 * Supplies Turkish captions for the RadMessageBox buttons Abort, Cancel, No, OK and Yes. Any other
 * id falls back to the base provider.
 */
using Telerik.WinControls;

namespace KVKK.Localization
{
    public class TurkishMessageBoxLocalizationProvider : RadMessageLocalizationProvider
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case "Abort":
                    return "Vazgeç";
                case "Cancel":
                    return "İptal";
                case "No":
                    return "Hayır";
                case "OK":
                    return "Tamam";
                case "Yes":
                    return "Evet";
                // Ids other than these five button captions return the base provider's text.
                default: return base.GetLocalizedString(id);
            }
        }
    }
}
