using Telerik.WinControls.UI.Localization;

namespace KVKK.Localization
{
    /// <summary>
    /// Turkish texts of the grid's filter row and menus. Any other id gets the base provider's text.
    /// </summary>
    public class TurkishRadGridLocalizationProvider : RadGridLocalizationProvider
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case "FilterFunctionContains":
                    return "İçerir";
                case "FilterFunctionEqualTo":
                    return "Eşittir";
                case "FilterMenuButtonOK":
                    return "Tamam";
                case "FilterMenuButtonCancel":
                    return "İptal";
                case "NoDataText":
                    return "Gösterilecek kayıt yok";
                case "ExportToExcel":
                    return "Excel'e aktar";
                default:
                    return base.GetLocalizedString(id);
            }
        }
    }
}
