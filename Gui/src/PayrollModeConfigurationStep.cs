/*
 * A wizard step that collects the payroll program folder and a firm work area and writes them to
 * the MSI properties BP_PROGRAM_FOLDER and BP_FIRMAREA. Entering skips the step when
 * bordroPlusFeature is disabled. Otherwise it fills the combo box from a SQL query, then preloads
 * the folder and work area from saved settings read through the facade. MoveNext checks that the
 * folder contains the program executable and that a work area was loaded and selected, then stores
 * both values. In upgrade mode with saved settings, the step passes through without validation,
 * and the work area can never be changed in upgrade mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Gui.Properties;
using log4net;
using Setup.Common;
using Setup.Common.Actions.ActionResults;
using Setup.Common.Log;
using SharpSetup.Base;
using SharpSetup.UI.Forms.Modern;

namespace Gui
{
    [ToolboxItem(false)]
    public partial class PayrollModeConfigurationStep : ModernActionStep
    {
        private static readonly ILog log = LogManagerWrapper.GetLogger(typeof(PayrollModeConfigurationStep), LogPlace.Gui);

        public PayrollModeConfigurationStep()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set when the step is skipped, or when upgrade mode found saved settings; MoveNext then
        /// returns without validating or rewriting the properties.
        /// </summary>
        private bool _movingNext; 
        /// <summary>
        /// Folder checked by ValidateStep. It is set only from saved settings or from a folder the
        /// browse dialog accepted, so it stays in step with the read-only text box.
        /// </summary>
        private string bpProgramFolder = string.Empty;

        /// <summary>
        /// True only after BindComboWithData has loaded at least one firm row; ValidateStep rejects
        /// the step without it.
        /// </summary>
        private bool hasFirmArea;

        private void PayrollModeConfigurationStep_Entered(object sender, EventArgs e)
        {
            if (Globals.GetVariable<bool>("ReInstallOrUpgradeMode"))
                Wizard.BackButton.Enabled = false;
        }

        private void PayrollModeConfigurationStep_Entering(object sender, ChangeStepEventArgs e)
        {
            _movingNext = false;
            if (MsiConnection.Instance.Features["bordroPlusFeature"].State == FeatureState.Disabled)
            {
                _movingNext = true;
                Wizard.NextStep();
            }
            else
            {
                // The combo box is bound before the settings are read so the saved work area can
                // be matched against the loaded items.
                BindComboWithData();
                try
                {
                    var setup = new TigerHRSetupFacade
                                    {
                                        ConnectionString = MsiConnection.Instance.GetProperty("CONNECTIONSTRING"),
                                    };
                    var hrxSettings = setup.GetSettings(MsiConnection.Instance.GetPath("INSTALLLOCATION"), null);
                    // Null means there are no saved settings to preload, and the user must pick
                    // both values.
                    if (hrxSettings != null)
                    {
                        if (Globals.GetVariable<bool>("ReInstallOrUpgradeMode"))
                            _movingNext = true;

                        // Matching uses a substring of the display text, so the first item whose
                        // text contains the saved WorkArea is selected.
                        for (var i = 0; i < (cbxFirmArea.Items.Count); i++)
                        {
                            var txt = cbxFirmArea.GetItemText(cbxFirmArea.Items[i]);
                            if (txt != null && txt.Contains(hrxSettings.WorkArea))
                            {
                                cbxFirmArea.SelectedIndex = i;
                                break;
                            }
                        }

                        bpProgramFolder = hrxSettings.BordroPlusPath;
                        textBordroPlusDir.Text = hrxSettings.BordroPlusPath;
                        // The properties are written immediately so they hold the saved values
                        // even when MoveNext returns early in upgrade mode.
                        MsiConnection.Instance.SetProperty("BP_PROGRAM_FOLDER", hrxSettings.BordroPlusPath);
                        MsiConnection.Instance.SetProperty("BP_FIRMAREA", HrSetupConstants.GetBPTableFirmAreaName(hrxSettings.WorkArea));
                    }
                }
                catch (Exception ex)
                {
                    // Errors while reading settings are only logged, and the user can still choose
                    // the values by hand.
                    log.Info("Kurulum sırasında hata oluştu. Hata Detayı:");
                    log.Info(Environment.NewLine + ex.Message);
                }
            }

            if (Globals.GetVariable<bool>("ReInstallOrUpgradeMode"))
            {
                // In upgrade mode the combo box is locked whether or not settings were found.
                cbxFirmArea.Enabled = false;
                labelCbFirmArea.Text = "( Versiyon güncellemelerinde tekrardan çalışma alanı seçilemez. )";
            }
        }

        private void PayrollModeConfigurationStep_MoveNext(object sender, ChangeStepEventArgs e)
        {
            if (_movingNext)
                return;

            var messageStr = ValidateStep();

            if (!string.IsNullOrEmpty(messageStr))
            {
                log.Info("Validasyon hatası: ");
                log.Info(Environment.NewLine + messageStr);
                MessageBox.Show(messageStr, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Continue = false;
                return;
            }

            // The text box changes only together with bpProgramFolder, so it holds the validated
            // folder.
            MsiConnection.Instance.SetProperty("BP_PROGRAM_FOLDER", textBordroPlusDir.Text);
            // SelectedValue comes from the firm area number column set as ValueMember and is
            // mapped to a table name.
            MsiConnection.Instance.SetProperty("BP_FIRMAREA", HrSetupConstants.GetBPTableFirmAreaName(cbxFirmArea.SelectedValue.ToString()));
        }

        /// <summary>
        /// Builds one line per problem, and an empty string means the step is valid.
        /// bpProgramFolder starts empty, so the check fails when no folder has been chosen or
        /// loaded.
        /// </summary>
        private string ValidateStep()
        {
            var sb = new StringBuilder();
            
            if (!EnsureBPRootFolder(bpProgramFolder))
                sb.Append(Resources.PleaseSelectBordoPlusProgramFolder).Append(Environment.NewLine);

            try
            {
                // SelectedValue is null when nothing is bound or selected; the resulting exception
                // is caught below and reported as the same firm area error.
                if (string.IsNullOrEmpty(cbxFirmArea.SelectedValue.ToString()) || !hasFirmArea)
                {
                    sb.Append(Resources.FailedFirmAreaBP).Append(Environment.NewLine);
                }
            }
            catch (Exception)
            {
                sb.Append(Resources.FailedFirmAreaBP).Append(Environment.NewLine);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Fills the combo box from BPFirmAreaSqlText. An empty result or any exception shows a
        /// message and leaves hasFirmArea unchanged.
        /// </summary>
        private void BindComboWithData()
        {
            var connectionString = MsiConnection.Instance.GetProperty("CONNECTIONSTRING");

            using (var connection = new SqlConnection(connectionString))
            {
                try
                {
                    var fillAdapter = new SqlDataAdapter(HrSetupConstants.BPFirmAreaSqlText, connection);

                    connection.Open();
                    var ds = new DataSet();

                    fillAdapter.Fill(ds, "FIRMS");
                    if (ds.Tables["FIRMS"] != null)
                    {
                        if (ds.Tables["FIRMS"].Rows.Count > 0)
                        {
                            cbxFirmArea.DisplayMember = HrSetupConstants.BPFirmName;
                            cbxFirmArea.ValueMember = HrSetupConstants.BPFirmAreaNr;
                            cbxFirmArea.DataSource = ds.Tables["FIRMS"];
                            hasFirmArea = true;
                        }
                        else
                        {
                            log.Info(Resources.FailedFirmAreaBP);
                            MessageBox.Show(Resources.FailedFirmAreaBP, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
                catch (Exception)
                {
                    log.Info(Resources.FailedFirmAreaBP);
                    MessageBox.Show(Resources.FailedFirmAreaBP, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void btnOpenBordroPlusPath_Click(object sender, EventArgs e)
        {
            var folderDr = folderBrowserDialog.ShowDialog();
            if (folderDr == DialogResult.OK)
            {
                var folderName = folderBrowserDialog.SelectedPath;

                if (EnsureBPRootFolder(folderName))
                {
                    bpProgramFolder = folderName;
                    textBordroPlusDir.Text = folderName;
                }
                else
                {
                    MessageBox.Show(Resources.NotCorrectDirectoryBP, Resources.Error, MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                    // Reopens the browser after a wrong folder, repeating until the user picks a
                    // valid folder or cancels.
                    btnOpenBordroPlusPath.PerformClick();
                }
            }
            
        }

        private bool EnsureBPRootFolder(string folderName)
        {
            // Adds a backslash only when the folder lacks one, so both "C:\BP" and "C:\BP\" yield
            // "C:\BP\" followed by the relative executable path.
            var bpExePath = folderName + (folderName.EndsWith(@"\") ? HrSetupConstants.BPExeRelativePath : @"\" + HrSetupConstants.BPExeRelativePath);
            return File.Exists(bpExePath);
        }
    }
}
