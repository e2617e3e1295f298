/*
 * Code-behind that binds the SSO configuration view model and hands it this page's Dispatcher,
 * which its background service search uses to update the UI.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dorlevel.Common.Setup.UI.Pages
{
    /// <summary>
    /// Interaction logic for SsoConfigurationPage.xaml
    /// </summary>
    public partial class SsoConfigurationPage : WizardPageBase
    {
        public SsoConfigurationPage(SsoConfigurationViewModel viewModel)
            : base()
        {
            InitializeComponent();
            this.DataContext = viewModel;
            viewModel.Dispatcher = this.Dispatcher;
        }
    }
}
