/*
 * Main setup window: it binds the wizard view model, closes itself when the view model raises
 * OnClose, and guards closing. An unfinished setup asks for confirmation first. A confirmed close
 * marks the bootstrapper cancelled and quits the engine with 0 on success or -1 otherwise, but
 * while installation is running the window stays open.
 */
using MahApps.Metro;
using Microsoft.Practices.Prism.Commands;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;

namespace Dorlevel.Common.Setup.UI
{
    /// <summary>
    /// Interaction logic for SetupWizard.xaml
    /// </summary>
    public partial class SetupWizard : NMetroWindow
    {
        public SetupWizard(SetupWizardViewModel viewModel)
            : base()
        {
            InitializeComponent();
            this.DataContext = viewModel;
            viewModel.OnClose += viewModel_OnClose;
        }

        private void viewModel_OnClose()
        {
            this.Close();
        }

        private void NMetroWindow_Closing_1(object sender, CancelEventArgs e)
        {
            SetupWizardViewModel vm = this.DataContext as SetupWizardViewModel;
            if (!vm.Bootstrapper.Completes)
            {
                var result = MessageBox.Show("Kurulum iptal edilecektir. Devam etmek istiyor musunuz?", "Onay", MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (result != MessageBoxResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Set before the Installing check, so it stays set even when the close is blocked
            // below.
            vm.Bootstrapper.Cancelled = true;
            if(!vm.Bootstrapper.Installing)
            {
                vm.Bootstrapper.Engine.Quit(vm.Bootstrapper.Succeeded ? 0 : -1);
            }
            else
            {
                e.Cancel = true;
            }
            
        }
    }
}
