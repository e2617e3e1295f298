/*
 * Code-behind that hands its file-type list box to the view model and then makes that model the
 * data context.
 */
using System.Windows.Controls;

namespace Dorlevel.Services.Setup.BA.Pages
{
    public partial class DocumentSettingsPage : Dorlevel.Common.Setup.UI.Pages.WizardPageBase
    {
        public DocumentSettingsPage(DocumentSettingsViewModel viewModel)
        {
            InitializeComponent();
            viewModel.SetFileTypeList(lstFileType);
            this.DataContext = viewModel;
        }
    }
}
