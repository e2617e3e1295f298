/*
 * A setup-wizard step that collects a licence key, user name and password, and activates the main
 * licence before the wizard may move on. Entering builds the setup facade from MSI properties. In
 * reinstall or upgrade mode it also runs a reactivation on a background worker and skips forward
 * when that succeeds. MoveNext validates the inputs and runs the activation the same way. In both
 * cases the UI thread blocks on an AutoResetEvent until the worker finishes, and the result or
 * exception comes back through Globals variables. The inputs unlock in order: a matching key
 * enables the user name, a non-empty user name enables the password, and a non-empty password
 * enables Next.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Gui.Properties;
using log4net;
using Setup.Common;
using Setup.Common.Actions.ActionResults;
using Setup.Common.DTO;
using Setup.Common.Log;
using SharpSetup.Base;
using SharpSetup.UI.Forms.Modern;
using SharpSetup.UI.Forms;

namespace Gui
{
    [ToolboxItem(false)]
    public partial class LogoLicenceStep : ModernInfoStep
    {
        private static readonly ILog log = LogManagerWrapper.GetLogger(typeof(LogoLicenceStep), LogPlace.Gui);

        public LogoLicenceStep()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set when Entering has already advanced the wizard itself, so MoveNext lets that
        /// transition through without validating or activating; it is reset on every entry.
        /// </summary>
        private bool _movingNext;
        /// <summary>
        /// Check-mark button created in Load and placed inside the licence-key box; its visibility
        /// shows whether the key matches the pattern, and the key's TextChanged handler depends on
        /// it existing.
        /// </summary>
        private Button btn;

        /// <summary>
        /// Facade used by ValidateStep and the activation; Entering assigns it only when activation
        /// is not yet done.
        /// </summary>
        private TigerHRSetupFacade setup;

        private void LogoLicenceStep_Entering(object sender, ChangeStepEventArgs e)
        {
            // Cleared so an automatic skip on an earlier visit does not bypass validation on this
            // one.
            _movingNext = false;

            // After a successful activation the inputs are locked and Entering returns early, so
            // returning to this step cannot start a second activation.
            if (Globals.GetVariable<bool>("LicenceActivationDone"))
            {
                tbLicenseKey.Enabled = false;
                tbUserName.Enabled = false;
                tbUserPass.Enabled = false;
                return;
            }

            // Built on each entry, so it reads the current values of the MSI connection string and
            // SSO URL properties.
            setup = new TigerHRSetupFacade
                        {
                            ConnectionString = MsiConnection.Instance.GetProperty("CONNECTIONSTRING"),
                            SsoServiceUrl = MsiConnection.Instance.GetProperty("SSOSERVICEURL")
                        };


            // Reactivation is attempted only in reinstall or upgrade mode and only until it
            // succeeds; the LicenceREActivationDone flag set on success stops later entries from
            // repeating it.
            if (Globals.GetVariable<bool>("ReInstallOrUpgradeMode") &&
                !Globals.GetVariable<bool>("LicenceREActivationDone"))
            {
                try
                {
                    // The worker signals this event when it finishes, and WaitOne below blocks the
                    // UI thread until then, so the whole reactivation is effectively synchronous.
                    var doneEvent = new AutoResetEvent(false);
                    var task = new BackgroundWorker();

                    task.DoWork += (bsender, be) =>
                                       {
                                           try
                                           {
                                               if (!be.Cancel)
                                               {
                                                   // The installed application version is the version
                                                   // passed for reactivation.
                                                   var appVersion = MsiConnection.Instance.GetProperty("APPVERSION");
                                                   log.Info("Upgrade version : " + appVersion);
                                                   if (setup.ReactiveMainLicenseActivationProcess(appVersion,
                                                                                                  null))
                                                   {
                                                       log.Info("Lisans reaktive edildi.");

                                                       // Success is reported through a Globals flag because
                                                       // the caller reads it immediately after WaitOne
                                                       // returns.
                                                       Globals.SetVariable("LicenceREActivationDone", true);
                                                   }
                                               }
                                           }
                                           catch (Exception ex)
                                           {
                                               // The exception is stored so the UI thread can
                                               // rethrow it after the wait and show it to the user.
                                               Globals.SetVariable("REActivationProcessThreadException", ex);
                                           }
                                           finally
                                           {
                                               // Signalled in finally so the waiting thread is
                                               // released on success, on failure and on exception
                                               // alike.
                                               doneEvent.Set();
                                           }
                                       };

                    task.RunWorkerAsync();

                    doneEvent.WaitOne();

                    if (Globals.GetVariable<bool>("LicenceREActivationDone"))
                    {
                        // The flag is set before NextStep so this step's own MoveNext handler lets
                        // the transition through without asking for credentials.
                        _movingNext = true;
                        Wizard.NextStep();
                    }
                    else
                    {
                        // Rethrows the worker's stored exception so the catch below logs and shows
                        // it; the wizard then stays on this step.
                        throw Globals.GetVariable<Exception>("REActivationProcessThreadException");
                    }
                }
                catch (Exception ex)
                {
                    log.Info("Lisans reaktivasyonu sırasında hata oluştu. Hata Detayı:");
                    log.Info(Environment.NewLine + ex.Message);
                    MessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void LogoLicenceStep_Entered(object sender, EventArgs e)
        {
            // Next stays disabled until the password box has text, unless activation is already
            // done or KeyChangeValidationDone remains set from an earlier visit.
            if (!Globals.GetVariable<bool>("LicenceActivationDone") && !Globals.GetVariable<bool>("KeyChangeValidationDone"))
            {
                Wizard.NextButton.Enabled = false;   
            }
        }

        void LogoLicenceStep_MoveNext(object sender, SharpSetup.Base.ChangeStepEventArgs e)
        {
            // Skips everything when Entering already moved the wizard after a successful
            // reactivation.
            if (_movingNext)
                return;

            try
            {
                // Returns one line per problem; an empty string means every check passed.
                var messageStr = ValidateStep();

                if (!string.IsNullOrEmpty(messageStr))
                {
                    log.Info("Validasyon hatası: ");
                    log.Info(Environment.NewLine + messageStr);
                    MessageBox.Show(messageStr, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    e.Continue = false;
                    return;
                }

                // Activation runs only once; after it succeeds, later MoveNext calls pass straight
                // through.
                if (!Globals.GetVariable<bool>("LicenceActivationDone"))
                {
                    var doneEvent = new AutoResetEvent(false);
                    var task = new BackgroundWorker();
                    task.DoWork += (bsender, be) =>
                                       {
                                           try
                                           {
                                               if (!be.Cancel)
                                               {
                                                   var installedVersion = MsiConnection.Instance.GetProperty("APPVERSION");
                                                   // The same installed version is sent as both
                                                   // InstalledVersion and UpgradeVersion.
                                                   if (setup.MainLicenseActivationProcess(new MainLicenseDTO
                                                                                              {
                                                                                                  MainProductKey = tbLicenseKey.Text,
                                                                                                  Username = tbUserName.Text,
                                                                                                  Password = tbUserPass.Text,
                                                                                                  InstalledVersion = installedVersion,
                                                                                                  UpgradeVersion = installedVersion
                                                                                              }, null))
                                                    {
                                                        Globals.SetVariable("LicenceActivationDone", true);
                                                    }
                                               }
                                           }
                                           catch (Exception ex)
                                           {
                                               // Same handoff as the reactivation: the exception is
                                               // kept in Globals so the UI thread can rethrow it.
                                               Globals.SetVariable("MainLicenseActivationProcessThreadException", ex);
                                           }
                                           finally
                                           {
                                               doneEvent.Set();
                                           }
                                       };
                    
                    task.RunWorkerAsync();

                    doneEvent.WaitOne();
                    
                    if (Globals.GetVariable<bool>("LicenceActivationDone"))
                    {
                        log.Info(Resources.LogoLicenseActivationIsCompletedSuccesfully);
                        MessageBox.Show(Resources.LogoLicenseActivationIsCompletedSuccesfully, Resources.Successful,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        // The accepted key is recorded in the shared licence info.
                        SetupProgram.LicenseInfo.Instance.LicenseKey = tbLicenseKey.Text;
                    }
                    else
                    {
                        throw Globals.GetVariable<Exception>("MainLicenseActivationProcessThreadException");
                    }
                }

            }
            catch (Exception ex)
            {
                log.Info("Kurulum sırasında hata oluştu. Hata Detayı:");
                // The log records the inner exception and stack trace, while the message box shows
                // only the message.
                log.Info(Environment.NewLine + ex.Message + Environment.NewLine + ex.InnerException + Environment.NewLine + ex.StackTrace);
                MessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Any exception, including a rethrown worker exception, keeps the wizard on this
                // step.
                e.Continue = false;
            }
        }

        /// <summary>
        /// Collects every problem instead of stopping at the first: three empty-field checks, then
        /// a database existence check and an SSO service check through the facade. If a facade
        /// check throws, its message is appended after the lines gathered so far, and the combined
        /// text is returned.
        /// </summary>
        private string ValidateStep()
        {
            var sb = new System.Text.StringBuilder();
            try
            {
                if (string.IsNullOrWhiteSpace(tbLicenseKey.Text))
                {
                    sb.AppendLine(Resources.LogoEnterrLicenseKeyWarning);
                }

                if (string.IsNullOrWhiteSpace(tbUserName.Text))
                {
                    sb.AppendLine(Resources.LogoEnterUserNameWarning);
                }

                if (string.IsNullOrWhiteSpace(tbUserPass.Text))
                {
                    sb.AppendLine(Resources.LogoEnterPasswordWarning);
                }

                if (!setup.IsDorlevelDBExists())
                {
                    sb.AppendLine(Resources.DorlevelDbCouldNotBeFound);
                }

                if (!setup.IsSsoServiceOk())
                {
                    sb.AppendLine(Resources.SsoServiceTestFailed);
                }

                return sb.ToString();
            }
            catch (Exception ex)
            {
                sb.AppendLine(ex.Message);
            }

            return sb.ToString();
        }

        private void tbLicenseKey_TextChanged(object sender, EventArgs e)
        {
            // The key must be exactly 26 uppercase letters or digits; a 25-character key, or one
            // containing a lowercase letter or a dash, does not match.
            var validatedProductKey = @"^[A-Z0-9]{26}$";
            Regex pattern = new Regex(validatedProductKey);

            // A match shows the check button and unlocks the user name. A mismatch hides the
            // button and locks both the user name and the password but keeps their text.
            if (pattern.Match(tbLicenseKey.Text).Success)
            {
                btn.Visible = true;
                tbUserName.Enabled = true;
            }
            else
            {
                btn.Visible = false;
                tbUserName.Enabled = false;
                tbUserPass.Enabled = false;
            }
        }

        private void LogoLicenceStep_Load(object sender, EventArgs e)
        {
            btn = new Button();
            // The button is two pixels taller than the client area and sits at y = -1 so it covers
            // the box's inner edge; its right edge meets the client width, for example x = 175 for
            // a 200-pixel client.
            btn.Size = new System.Drawing.Size(25, tbLicenseKey.ClientSize.Height + 2);
            btn.Location = new System.Drawing.Point(tbLicenseKey.ClientSize.Width - btn.Width, -1);
            btn.Cursor = Cursors.Default;

            btn.Image = Resources.check;

            // Added as a child of the text box so it moves and hides with it.
            tbLicenseKey.Controls.Add(btn);
            btn.Visible = false;

            // Starting state: only the key box is editable.
            tbUserName.Enabled = false;
            tbUserPass.Enabled = false;
        }

        private void tbUserName_TextChanged(object sender, EventArgs e)
        {
            // When trimming changes the text, the assignment raises this handler once more; the
            // second call finds nothing to trim, so the text stays the same and the handler stops.
            tbUserName.Text = tbUserName.Text.Trim();
            if (tbUserName.Text.Length > 0)
            {
                tbUserPass.Enabled = true;
            }
            else
            {
                // An empty user name disables Next even if the password box still has text.
                Wizard.NextButton.Enabled = false;
                tbUserPass.Enabled = false;   
            }
        }

        private void tbUserPass_TextChanged(object sender, EventArgs e)
        {
            tbUserPass.Text = tbUserPass.Text.Trim();
            if (tbUserPass.Text.Length > 0)
            {
                // The flag lets Entered leave Next enabled when the step is revisited with a
                // password already entered.
                Globals.SetVariable("KeyChangeValidationDone",true);
                Wizard.NextButton.Enabled = true;
            }
            else
            {
                Globals.SetVariable("KeyChangeValidationDone", false);
                Wizard.NextButton.Enabled = false; 
            }
        }
    }
}
