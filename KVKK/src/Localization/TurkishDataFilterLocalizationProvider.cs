/*
 * Supplies Turkish texts for the Telerik data filter control, looked up by string id. Any id not
 * listed falls back to the base provider's text.
 */
using Telerik.WinControls.UI;

namespace KVKK.Localization
{
    public class TurkishDataFilterLocalizationProvider : DataFilterLocalizationProvider
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                // The And/Or operators are shown as "all" and "any one". They are followed by the
                // description text, which has a leading space so the phrase reads as "all ... is
                // true".
                case "LogicalOperatorAnd":
                    return "Hepsi";
                case "LogicalOperatorOr":
                    return "Herhangi biri";
                case "LogicalOperatorDescription":
                    return " doğru ise";
                // These two are the placeholder texts shown in the field and value editors before
                // anything is chosen.
                case "FieldNullText":
                    return "Alan seçiniz";
                case "ValueElementNullText":
                    return "Bir değer giriniz";
                case "AddNewButtonText":
                    return "Ekle";
                case "AddNewButtonExpression":
                    return "Yeni Satır";
                case "AddNewButtonGroup":
                    return "Yeni Grup";
                case "DialogTitle":
                    return "Veri Filtreleme";
                case "DialogOKButton":
                    return "Tamam";
                case "DialogCancelButton":
                    return "İptal";
                case "DialogApplyButton":
                    return "Uygula";
                case "ErrorAddNodeDialogTitle":
                    return "Hata";
                case "ErrorAddNodeDialogText":
                    // This error text stays in English. It says entries can only be added when
                    // DataSource is set and/or descriptor items are present in the Descriptors
                    // collection.
                    return "Cannot add entries to the control - missing property descriptors. \n" + "DataSource is not set and/or DataFilterDescriptorItems are not added to the Descriptors collection of the control.";
                case "FilterFunctionsBetween":
                    return "Arasında";
                case "FilterFunctionContains":
                    return "İçerir";
                case "FilterFunctionDoesNotContain":
                    return "İçermez";
                case "FilterFunctionEndsWith":
                    return "İle Biten";
                case "FilterFunctionEqualTo":
                    return "Eşittir";
                case "FilterFunctionGreaterThan":
                    return "Büyüktür";
                case "FilterFunctionGreaterThanOrEqualTo":
                    return "Büyük veya Eşit";
                // IsEmpty and IsNull return the same text, so the two functions look identical in
                // the operator list.
                case "FilterFunctionIsEmpty":
                    return "Boş ise";
                case "FilterFunctionIsNull":
                    return "Boş ise";
                case "FilterFunctionLessThan":
                    return "Küçüktür";
                case "FilterFunctionLessThanOrEqualTo":
                    return "Küçük veya Eşit";
                case "FilterFunctionNoFilter":
                    return "Filtre Yok";
                case "FilterFunctionNotBetween":
                    return "Arasında Değil";
                case "FilterFunctionNotEqualTo":
                    return "Eşit Değil";
                // NotIsEmpty and NotIsNull also share one text, matching the pair above.
                case "FilterFunctionNotIsEmpty":
                    return "Boş Değil";
                case "FilterFunctionNotIsNull":
                    return "Boş Değil";
                case "FilterFunctionStartsWith":
                    return "İle Başlar";
                case "FilterFunctionIsContainedIn":
                    return "Listede ise";
                case "FilterFunctionIsNotContainedIn":
                    return "Listede değil ise";
                case "FilterFunctionsCustom":
                    return "Özel";
                // Unlisted ids, including any added later by the control, keep the base provider's
                // text.
                default:
                    return base.GetLocalizedString(id);
            }
        }
    }
}
