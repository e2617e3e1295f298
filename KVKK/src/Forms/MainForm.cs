/*
 * Hosts one workspace panel that the menu fills: each menu click handler builds a user control and
 * passes it to SetUserControlAttributes, which swaps it into the panel and resizes the panel and
 * window to fit. The constructor installs Turkish localization providers for Telerik grids,
 * message boxes and data filters. Closing asks for confirmation, and once the form has closed the
 * whole application exits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using KVKK.Helpers;
using KVKK.Lib.Constants;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;

namespace KVKK.Forms
{
    public partial class MainForm : BaseForm
    {
        public MainForm()
        {
            InitializeComponent();
            // These providers are static settings, so every Telerik grid, message box and filter
            // created afterwards shows the Turkish texts.
            LocalizationProvider<RadGridLocalizationProvider>.CurrentProvider = new Localization.TurkishRadGridLocalizationProvider();
            LocalizationProvider<Telerik.WinControls.RadMessageLocalizationProvider>.CurrentProvider = new Localization.TurkishMessageBoxLocalizationProvider();
            LocalizationProvider<DataFilterLocalizationProvider>.CurrentProvider = new Localization.TurkishDataFilterLocalizationProvider();
            Text = "KVKK";
        }

        private void ApplicationClose(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void menuItemProductSelection_Click(object sender, EventArgs e)
        {
            ConfigurationForm form = new ConfigurationForm(false);
            // Modal, so the main form stays blocked until the configuration dialog closes.
            form.ShowDialog();
        }

        private void radMenuItemPersonelDataManagement_Click(object sender, EventArgs e)
        {
            PersonelDataManagementUserControl userControl = new PersonelDataManagementUserControl()
            {
                Name = typeof(PersonelDataManagementUserControl).Name
            };

            SetUserControlAttributes(userControl, sender);
        }

        private void radMenuItemPersonelDataAnonymization_Click(object sender, EventArgs e)
        {
            // The anonymization control receives the main form itself through its constructor.
            AnonymizationUserControl userControl = new AnonymizationUserControl(this)
            {
                Name = typeof(AnonymizationUserControl).Name
            };

            SetUserControlAttributes(userControl, sender);
        }

        private void radMenuItemAnonymousDefinition_Click(object sender, EventArgs e)
        {
            AnonymousDefinitionUserControl userControl = new AnonymousDefinitionUserControl();
            SetUserControlAttributes(userControl, sender);
        }

        private void SetUserControlAttributes(BaseUserControl userControl, object sender)
        {
            // Clearing first keeps exactly one user control in the panel at a time.
            radPanelMain.Controls.Clear();
            userControl.Location = new Point(x: 15, y: 5);
            // The window title becomes the clicked menu item's text, so sender must be a
            // RadMenuItem or this cast throws.
            Text = ((RadMenuItem)sender).Text;
            radPanelMain.Controls.Add(userControl);
            // The sizes follow the control, for example 800x500 gives a 830x520 panel and an
            // 860x590 window, leaving margins for the offset and the menu bar.
            radPanelMain.Width = userControl.Width + 30;
            radPanelMain.Height = userControl.Height + 20;
            Width = radPanelMain.Width + 30;
            Height = radPanelMain.Height + 70;
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Exit ends the message loop, so any other open forms close too.
            Application.Exit();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an explicit No cancels the close; any other answer lets it proceed.
            if (MessageBoxHelper.ShowConfirmation(this, "Çıkış yapmak istediğinizden emin misin?", "Çıkış") == DialogResult.No)
                e.Cancel = true;
        }

        private void radMenuItemMultiplePersonelDataManagement_Click(object sender, EventArgs e)
        {
            var userControl = new MultiplePersonelDataManagementUserControl();
            userControl.Name = typeof(MultiplePersonelDataManagementUserControl).Name;
            SetUserControlAttributes(userControl, sender);
        }

        private void VersionInfoMenuItem_Click(object sender, EventArgs e)
        {
            MessageBoxHelper.ShowInfo(this, string.Format("Versiyon Bilgisi : {0}" , KVKKConstants.KVKKVersion));
        }
    }
}
