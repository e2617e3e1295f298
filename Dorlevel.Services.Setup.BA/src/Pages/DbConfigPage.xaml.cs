/*
 * Code-behind for the database settings page, which loads its XAML and binds to the view model it
 * is given.
 */
using Dorlevel.Common.Setup.UI.Pages;
using System.Windows;
using System.Windows.Controls;

namespace Dorlevel.Services.Setup.BA.Pages
{
    /// <summary>
    /// Interaction logic for DbConfigPage.xaml
    /// </summary>
    public partial class DbConfigPage : WizardPageBase
    {
        public DbConfigPage(DbConfigPageViewModel viewModel)
        {
            InitializeComponent();

            this.DataContext = viewModel;
        }
    }
}
