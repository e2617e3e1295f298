/*
 * Code-behind for the upgrade confirmation page; it only attaches the given view model as the
 * page's DataContext.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dorlevel.Common.Setup.UI.Pages
{
    /// <summary>
    /// Interaction logic for UpgradePage.xaml
    /// </summary>
    public partial class UpgradePage : WizardPageBase
    {
        public UpgradePage(UpgradeViewModel viewModel)
            : base()
        {
            InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
