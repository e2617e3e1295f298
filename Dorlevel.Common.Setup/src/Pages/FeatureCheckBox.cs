/*
 * A check box whose toggle cycles checked to unchecked, unchecked to indeterminate, and
 * indeterminate back to checked.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

namespace Dorlevel.Common.Setup.UI.Pages
{
    public class FeatureCheckBox : CheckBox
    {
        protected override void OnToggle()
        {
            if (IsChecked == true)
            {
                IsChecked = false;
            }
            else
            {
                // Reached for false or null: false becomes null, and null becomes true.
                IsChecked = (IsChecked == null ? true : (bool?)null);
            }
        }
    }
}
