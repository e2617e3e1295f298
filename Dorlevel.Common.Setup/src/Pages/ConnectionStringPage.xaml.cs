/*
 * Hosts the database connection view, bound to the ConnectionStringViewModel passed in.
 */
namespace Dorlevel.Common.Setup.UI.Pages
{
    /// <summary>
    /// Interaction logic for ConnectionStringPage.xaml
    /// </summary>
    public partial class ConnectionStringPage : WizardPageBase
    {
        public ConnectionStringPage(ConnectionStringViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
