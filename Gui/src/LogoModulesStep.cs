/*
 * Lets the user enter module license keys in a one-column grid and checks each key's format
 * locally. On Next it checks the database and the SSO service, then sends the distinct keys, with
 * the credentials stored by the user step, to ActivateModuleLicenses on a BackgroundWorker. Keys
 * that come back with an error message are put back in the grid with that message as the row's
 * error text, and the wizard stays on this step. Entering skips the step unless
 * "ModuleLicenseChecked" is set, and builds the facade from the CONNECTIONSTRING and SSOSERVICEURL
 * MSI properties. A right-click context menu offers copy, paste and row delete.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SharpSetup.UI.Forms.Modern;
using Setup.Common;
using Setup.Common.Log;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Reflection;
using Setup.Common.DTO;
using SharpSetup.Base;
using log4net;

namespace Gui
{
    public partial class LogoModulesStep : ModernActionStep
    {
        private static readonly ILog log = LogManagerWrapper.GetLogger(MethodBase.GetCurrentMethod().DeclaringType, LogPlace.File);
        /// <summary>
        /// Set when Entering skips the step, so the MoveNext raised by that skip returns before any
        /// validation or activation.
        /// </summary>
        private bool _movingNext;
        /// <summary>
        /// Rebuilt on every Entering and used by ValidateStep and the activation worker, so
        /// MoveNext depends on Entering having run first.
        /// </summary>
        TigerHRSetupFacade setup;

        public LogoModulesStep()
        {
            InitializeComponent();
        }

        private void LogoModulesStep_Entering(object sender, ChangeStepEventArgs e)
        {
            log.Info("Modül Yükleme Adımı..");
            _movingNext = false;
            // The facade is still built after NextStep is called, because there is no return here.
            if (!Globals.GetVariable<bool>("ModuleLicenseChecked"))
            {
                _movingNext = true;
                Wizard.NextStep();
            }

            setup = new TigerHRSetupFacade
            {
                ConnectionString = MsiConnection.Instance.GetProperty("CONNECTIONSTRING"),
                SsoServiceUrl = MsiConnection.Instance.GetProperty("SSOSERVICEURL")
            };
        }

        /// <summary>
        /// Checks run in this order: local key-format errors, then server checks, then activation.
        /// Any failure sets e.Continue to false, which keeps the wizard on this step.
        /// </summary>
        private void LogoModulesStep_MoveNext(object sender, ChangeStepEventArgs e)
        {
            if (_movingNext)
                return;
            try
            {

                if (this.HasErrorText())
                {
                    log.Info(Properties.Resources.PleaseCheckLicenseKeys);
                    MessageBox.Show(Properties.Resources.PleaseCheckLicenseKeys, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Continue = false;
                    return;
                }

                // Returns an empty string when both server checks pass.
                string sMessage = ValidateStep();
                if (!string.IsNullOrEmpty(sMessage))
                {
                    log.Info(@"Validasyon hatası: ");
                    log.Info(Environment.NewLine + sMessage);
                    MessageBox.Show(sMessage, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Continue = false;
                    return;
                }
                string applicationVersion = MsiConnection.Instance.GetProperty("APPVERSION");
                List<string> keys = GetLicenseKeyList();
                // With no keys, the user must confirm with Yes to go on without activation.
                if (keys.Count == 0)
                {
                    var result = MessageBox.Show(this, Properties.Resources.SureForModuleNextStep, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (result != DialogResult.Yes)
                    {
                        e.Continue = false;
                    }
                }
                else
                {
                    Dictionary<String, String> webServiceResults = null;

                    // The worker signals in its finally block, so WaitOne returns whether
                    // activation succeeded or threw. The UI thread is blocked until then.
                    AutoResetEvent doneEvent = new AutoResetEvent(false);
                    var backWork = new BackgroundWorker();
                    var flagForExecption = false;
                    var userName = Globals.GetVariable<string>("ModuleUserName");
                    var userPass = Globals.GetVariable<string>("ModuleUserPassword");
                    backWork.DoWork += delegate (object bsender, DoWorkEventArgs be)
                    {
                        try
                        {
                            if (!be.Cancel)
                            {
                                webServiceResults = setup.ActivateModuleLicenses(new ModuleActivationDTO
                                {
                                    LicenseKeys = keys,
                                    UpgradeVersion = applicationVersion,
                                    Username = userName,
                                    Password = userPass
                                });
                            }
                        }
                        catch (Exception ex)
                        {
                            // The exception is handed back through a global variable and rethrown
                            // on the UI thread, where the outer catch reports it.
                            flagForExecption = true;
                            Globals.SetVariable<Exception>("ModuleActivationProcessThreadException", ex);
                        }
                        finally
                        {
                            doneEvent.Set();
                        }
                    };

                    backWork.RunWorkerAsync();
                    doneEvent.WaitOne();

                    if (flagForExecption)
                    {
                        throw Globals.GetVariable<Exception>("ModuleActivationProcessThreadException");
                    }

                    // The grid is emptied and only failed keys are added back, so successfully
                    // activated keys disappear from it.
                    dataGridView1.Rows.Clear();
                    dataGridView1.Refresh();
                    int errorCount = 0;
                    foreach (var api in webServiceResults)
                    {
                        // A null value means the key was accepted. A non-null value is that key's
                        // error message.
                        if (api.Value != null)
                        {
                            errorCount++;
                            dataGridView1.Rows.Add(api.Key);
                            // The grid's trailing new-entry row stays last, so the row just added
                            // is second from the end. For example, after the first add Count is 2
                            // and the error goes on row 0.
                            dataGridView1.Rows[dataGridView1.Rows.Count - 2].ErrorText = api.Value;
                            log.Info($"Key:{api.Key} Hata Mesajı: {api.Value}");
                        }
                    }
                    if (errorCount != 0)
                    {
                        e.Continue = false;
                    }
                }
            }
            catch (Exception ep)
            {
                log.Info("Kurulum sırasında hata oluştu. Hata Detayı:");
                log.Info(Environment.NewLine + ep.Message + Environment.NewLine + ep.InnerException + Environment.NewLine + ep.StackTrace);
                MessageBox.Show(ep.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Continue = false;
            }

        }
        /// <summary>
        /// Gathers one line for each failed check. If either check throws, only the exception
        /// message is appended after whatever lines were gathered before it. Example: database
        /// missing and SSO reachable gives a single line.
        /// </summary>
        private string ValidateStep()
        {
            var message = new StringBuilder();

            try
            {
                if (!setup.IsDorlevelDBExists())
                {
                    message.AppendLine(Properties.Resources.DorlevelDbCouldNotBeFound);
                }

                if (!setup.IsSsoServiceOk())
                {
                    message.AppendLine(Properties.Resources.SsoServiceTestFailed);
                }
                return message.ToString();
            }
            catch (Exception exception)
            {
                message.AppendLine(exception.Message);
            }
            return message.ToString();
        }
        /// <summary>
        /// Validates only column 0 and clears the row's old error first, so an emptied cell is left
        /// without an error. The formatted value is not trimmed here, and a key must be exactly 26
        /// uppercase letters or digits. For example, a key with one lowercase letter is flagged.
        /// </summary>
        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex != 0)
                return;

            dataGridView1.Rows[e.RowIndex].ErrorText = string.Empty;
            if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                return;

            Regex regex = new Regex("^[A-Z0-9]{26}$");
            if (!regex.Match(e.FormattedValue.ToString()).Success)
            {
                dataGridView1.Rows[e.RowIndex].ErrorText = Properties.Resources.IsNotAValidLicenseKey;
            }

        }
        /// <summary>
        /// Pasted values skip CellValidating, so the same pattern is applied here to each trimmed,
        /// non-blank cell. It only sets error text and never clears it.
        /// </summary>
        void IterateAndSetErrorTextAfterPaste()
        {
            int i = 0;
            Regex regex = new Regex("^[A-Z0-9]{26}$");
            foreach (DataGridViewRow item in dataGridView1.Rows)
            {
                if (item.Cells[i].Value != null)
                {
                    string s = item.Cells[i].Value.ToString().Trim();
                    if (!s.Equals(""))
                    {
                        if (!regex.Match(s).Success)
                        {
                            item.ErrorText = Properties.Resources.IsNotAValidLicenseKey;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True if any row still carries error text, whether it came from CellValidating or from a
        /// paste.
        /// </summary>
        bool HasErrorText()
        {
            bool bResult = false;
            foreach (DataGridViewRow item in dataGridView1.Rows)
            {
                if (item.ErrorText.Length > 0)
                {
                    bResult = true;
                    break;
                }
            }
            return bResult;
        }
        /// <summary>
        /// GetClipboardContent returns null when no cells are selected, and then the clipboard is
        /// left unchanged.
        /// </summary>
        private void CopyToClipboard()
        {
            // Copy to clipboard
            DataObject dataObj = dataGridView1.GetClipboardContent();
            if (dataObj != null)
                Clipboard.SetDataObject(dataObj);
        }
        /// <summary>
        /// Splits the clipboard text into lines on '\n' and cells on '\t', then writes from the
        /// current cell downwards and rightwards. Rows are added first so the text fits above the
        /// new-entry row. Example: at row 0 of an empty grid (Count 1), "A\nB\n" gives three lines
        /// with an empty last one, so the difference is 2 and Add(2) is called. "A\nB" gives two
        /// lines, a difference of 1, and Add(2). Either way A and B land in rows 0 and 1.
        /// </summary>
        private void PasteClipboard()
        {
            try
            {
                string s = Clipboard.GetText();
                string[] lines = s.Split('\n');
                int iRow = dataGridView1.CurrentCell.RowIndex;
                int iCol = dataGridView1.CurrentCell.ColumnIndex;
                DataGridViewCell oCell;
                if (iRow + lines.Length > dataGridView1.Rows.Count - 1)
                {
                    bool flag = false;
                    foreach (string lineIt in lines)
                    {
                        if (lineIt == "")
                        {
                            flag = true;
                        }
                    }
                    int difference = (iRow + lines.Length) - dataGridView1.Rows.Count;
                    if (difference > 0)
                    {
                        if (flag)
                        {
                            dataGridView1.Rows.Add(difference);
                        }
                        else
                        {
                            dataGridView1.Rows.Add(difference + 1);
                        }
                    }
                    else
                    {
                        dataGridView1.Rows.Add(difference + 1);
                    }
                }
                foreach (string line in lines)
                {
                    // The first empty line ends the paste, which also drops the empty piece left
                    // by a trailing newline.
                    if (iRow >= dataGridView1.RowCount || line.Length <= 0)
                        break;

                    string[] sCells = line.Split('\t');
                    for (int i = 0; i < sCells.GetLength(0); ++i)
                    {
                        if (iCol + i >= this.dataGridView1.ColumnCount)
                        {
                            break;
                        }
                        oCell = dataGridView1[iCol + i, iRow];
                        // Removing '\r' handles CRLF text. ChangeType can throw FormatException,
                        // which is the only exception caught below.
                        oCell.Value = Convert.ChangeType(sCells[i].Replace("\r", ""), oCell.ValueType);
                    }
                    iRow++;
                }
                IterateAndSetErrorTextAfterPaste();
            }
            catch (FormatException)
            {
                MessageBox.Show("The data you pasted is in the wrong format for the cell");
                return;
            }
        }
        /// <summary>
        /// Removes the whole row of each selected cell that holds a value and is not read-only.
        /// </summary>
        private void DeleteGridRows()
        {

            // Remove the rows of the selected cells
            foreach (DataGridViewCell oCell in dataGridView1.SelectedCells)
            {
                if (oCell.Selected && oCell.Value != null && oCell.ReadOnly == false)
                {
                    this.dataGridView1.Rows.RemoveAt(oCell.RowIndex);
                }
            }
        }
        /// <summary>
        /// Returns trimmed, non-blank keys from column 0 in grid order, with exact-match duplicates
        /// removed. Example: "K1", " K1 " and "" give ["K1"].
        /// </summary>
        private List<string> GetLicenseKeyList()
        {
            List<string> resultList = new List<string>();
            int i = 0;
            foreach (DataGridViewRow item in dataGridView1.Rows)
            {
                if (item.Cells[i].Value != null)
                {
                    var value = item.Cells[i].Value.ToString().Trim();
                    if (!value.Equals(""))
                    {
                        if (!resultList.Exists(element => element == value))
                        {
                            resultList.Add(value);
                        }

                    }

                }
            }
            return resultList;
        }

        /// <summary>
        /// Header cells report -1 indices and are ignored. Right-clicking an editable cell makes it
        /// the current cell, so a paste starts there, and opens the menu at the cursor.
        /// </summary>
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1 && e.Button == MouseButtons.Right)
            {
                DataGridViewCell clickedCell = (sender as DataGridView).Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (!clickedCell.ReadOnly)
                {
                    // Select the clicked cell
                    dataGridView1.CurrentCell = clickedCell;

                    // Get mouse position relative to the grid
                    var relativeMousePosition = dataGridView1.PointToClient(Cursor.Position);

                    // Show the context menu
                    contextMenuStrip1.Show(dataGridView1, relativeMousePosition);
                }
            }
        }
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyToClipboard();
        }

        private void pasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PasteClipboard();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteGridRows();
        }

    }
}
