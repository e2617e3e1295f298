/*
 * View model for one editor edition's pair of template folders. It exposes the edition label and
 * both paths, offers a folder-browser command for each, and tells its parent page about every path
 * change so the parent can re-check the Next button.
 */
using Dorlevel.Common.Setup.Burn;
using Dorlevel.Common.Setup.UI.Pages;
using Microsoft.Practices.Prism.Commands;
using System.Windows.Input;
using Dorlevel.Services.Setup.BA.Pages;
using System.Windows.Forms;

namespace Dorlevel.Services.Setup.BA
{
    public class TemplateItemViewModel : WizardViewModelBase
    {
        public TemplateItemViewModel(NBootstrapperApplication bootstrapper, string text, TemplatesPageViewModel parent)
            : base(bootstrapper)
        {
            _parent = parent;
            _text = text;
            // Prism DelegateCommands wrap the folder pickers so the view can bind buttons to them.
            ProjectTemplatesCommand = new DelegateCommand(() => SelectProjectTemplateLocation());
            ItemTemplatesCommand = new DelegateCommand(() => SelectItemTemplateLocation());
        }

        private string _projectTemplatesLocation;
        private string _itemTemplatesLocation;
        private TemplatesPageViewModel _parent;

        private string _text;
        public string ProjectTemplatesText
        {
            get { return "Proje Şablonları"; }
        }
        public string ItemTemplatesText
        {
            get { return "Sayfa Şablonları"; }
        }
        public string ProjectTemplatesLocation
        {
            get { return _projectTemplatesLocation; }
            // The parent is notified after the change event on every assignment, including those
            // the parent makes itself while building its list.
            set { _projectTemplatesLocation = value; RaisePropertyChanged(() => ProjectTemplatesLocation); PathChanged(); }
        }
        public string ItemTemplatesLocation
        {
            get { return _itemTemplatesLocation; }
            set { _itemTemplatesLocation = value; RaisePropertyChanged(() => ItemTemplatesLocation); PathChanged(); }
        }

        public string PageText
        {
            get { return _text; }
            set { _text = value; RaisePropertyChanged(() => PageText); }
        }

        public ICommand ProjectTemplatesCommand { get; private set; }
        public ICommand ItemTemplatesCommand { get; private set; }

        /// <summary>
        /// Opens the folder browser at the current path. A cancelled dialog leaves the path
        /// unchanged. OK assigns the chosen folder, which in turn re-checks the parent's Next
        /// button.
        /// </summary>
        private void SelectProjectTemplateLocation()
        {
            var folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = ProjectTemplatesLocation;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                ProjectTemplatesLocation = folderBrowserDialog.SelectedPath;
            }

        }
        /// <summary>
        /// Same flow as above, for the item template folder.
        /// </summary>
        private void SelectItemTemplateLocation()
        {
            var folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = ItemTemplatesLocation;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                ItemTemplatesLocation = folderBrowserDialog.SelectedPath;
            }
        }
        /// <summary>
        /// Needs the parent passed to the constructor. The parent's PathChanged reads its own
        /// edition fields, not this item directly.
        /// </summary>
        private void PathChanged()
        {
            _parent.PathChanged();
        }
    }
}
