/*
 * View model for the database settings page. It holds the data and log folder paths and a
 * confirmation flag, and enables Next only when both paths are non-blank and the flag is set. On
 * Next it writes both paths into bootstrapper variables for later steps. A private check picks an
 * Oracle or SQL Server helper from the connection string's text and builds a summary of which
 * databases and tables exist or will be created. ShowInWizard and the mode checks all return
 * false, so the page is skipped in every mode handled here.
 */
using DbSetup;
using Microsoft.Practices.Prism.Commands;
using Dorlevel.Common.Setup;
using Dorlevel.Common.Setup.Burn;
using Dorlevel.Common.Setup.Contracts;
using Dorlevel.Common.Setup.UI.Pages;
using System;
using System.Linq;
using System.Security.Principal;
using System.Text;
using System.Windows.Input;
using System.Windows.Resources;
using System.Windows.Forms;

namespace Dorlevel.Services.Setup.BA.Pages
{
    public class DbConfigPageViewModel : WizardViewModelBase
    {
        private DbConfigPageViewModel _parent;
        private bool _LicenseAccepted;
        private string _DataFile;
        private string _DataLogFile;
        private IDbOperations _dbOperations;
        private string _DbInstallInfo;
        public ICommand DataFileCommand { get; protected set; }
        public ICommand DataLogFileCommand { get; protected set; }

        public override string PageTitle
        {
            get
            {
                return "Veritabanı Ayarları";
            }
        }

        public virtual string DataFileLabel
        {
            get
            {
                return Properties.Resources.LdfFile ;
            }
        }

        public virtual string DataLogFileLabel
        {
            get
            {
                return "Veritabanı Log Dosyası :"; 
            }
        }

        /// <summary>
        /// Each assignment reruns CheckNextButtonEnabled, so the Next button follows the current
        /// value.
        /// </summary>
        public string DataFile
        {
            get
            {
                return this._DataFile;
            }
            set
            {
                this._DataFile = value;
                CheckNextButtonEnabled();
                RaisePropertyChanged(() => this._DataFile);
            }
        }

        public string DataLogFile
        {
            get
            {
                return this._DataLogFile;
            }
            set
            {
                this._DataLogFile = value;
                CheckNextButtonEnabled();
                RaisePropertyChanged(() => this._DataLogFile);
            }
        }

        public string DbInstallInfo
        {
            get
            {
                return this._DbInstallInfo;
            }
            set
            {
                this._DbInstallInfo = value;
                CheckNextButtonEnabled();
                RaisePropertyChanged(() => this._DbInstallInfo);
            }
        }

        /// <summary>
        /// Setting this reruns the same Next-button rule as the path properties.
        /// </summary>
        public bool LicenseAccepted
        {
            get
            {
                return this._LicenseAccepted;
            }
            set
            {
                this._LicenseAccepted = value;
                CheckNextButtonEnabled();
                RaisePropertyChanged(() => this._LicenseAccepted);
            }
        }

        public string AgreeToContinue
        {
            get
            {
                return "Yukaridaki işlemler yapılacak.Devam etmek için onaylayınız!";
            }
        }

        public ICommand ItemTemplatesCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// The initial paths are written straight to the fields, so CheckNextButtonEnabled does not
        /// run during construction. The Next state only changes once one of the setters is called.
        /// </summary>
        public DbConfigPageViewModel(NBootstrapperApplication bootstrapper, string dbFile, string dbLogFile, DbConfigPageViewModel parent)
            : base(bootstrapper)
        {
            _parent = parent;

            _DataFile = dbFile;
            _DataLogFile = dbLogFile;

            DataFileCommand = new DelegateCommand(() => DataFileCommandExec());
            DataLogFileCommand = new DelegateCommand(() => DataLogFileCommandExec());
        }

        /// <summary>
        /// All three conditions must hold. For example, DataFile "C:\Data", DataLogFile "   " and
        /// LicenseAccepted true disables Next, because a whitespace-only path counts as blank.
        /// </summary>
        private void CheckNextButtonEnabled()
        {
            if (string.IsNullOrWhiteSpace(_DataFile)
                || string.IsNullOrWhiteSpace(_DataLogFile)
                || !_LicenseAccepted
                )
            {
                NextButtonEnabled = false;
                return;
            }
            NextButtonEnabled = true;
        }

        protected void DataFileCommandExec()
        {
            // A WinForms folder picker, so the value stored is a directory path rather than a file
            // name. If the user cancels, the current value is kept.
            var dlg = new FolderBrowserDialog();

            var result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                _DataFile = dlg.SelectedPath;
                RaisePropertyChanged("DataFile");
            }
        }

        protected void DataLogFileCommandExec()
        {
            var dlg = new FolderBrowserDialog();

            var result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                _DataLogFile = dlg.SelectedPath;
                RaisePropertyChanged("DataLogFile");
            }
        }

        /// <summary>
        /// The variables are set before base.Next so that later pages and the install plan can read
        /// the chosen paths.
        /// </summary>
        protected override void Next()
        {
            Bootstrapper.SetStringVariable("DataFile", DataFile);
            Bootstrapper.SetStringVariable("DataLogFile", DataLogFile);

            base.Next();
        }

        /// <summary>
        /// Advances the wizard without writing DataFile or DataLogFile, so any earlier values of
        /// those variables stay in place.
        /// </summary>
        protected void NextWithOutSetProperty()
        {
            base.Next();
        }

        /// <summary>
        /// Returns true when anything has to be created. This covers a missing main database, any
        /// missing table it lists, or a missing NetDocument database.
        /// </summary>
        private bool CheckDbSettingsShowPageinWizard()
        {
            bool ret = false;

            try
            {
                StringBuilder builder = new StringBuilder();

                // If this variable comes back null, the upper-casing below throws and the catch
                // block reports the error.
                var connectionString = Bootstrapper.GetStringVariable("ConnectionString");

                // The check ignores case. "Data Source=x;Initial Catalog=y" selects SQL Server,
                // while "Data Source=orcl;User Id=u" has no catalog key and selects Oracle.
                if (!connectionString.ToUpperInvariant().Contains("INITIAL CATALOG"))
                {
                    _dbOperations = new OracleOperations(connectionString);
                }
                else
                {
                    _dbOperations = new SqlServerOperations(connectionString);
                }

                // When the main database is absent, every table line is reported as to be created,
                // because none of the tables can exist yet.
                if (!_dbOperations.CheckDorlevelDb())
                {
                    builder.AppendLine(Properties.Resources.DorlevelDbCouldNotBeFoundWillBeCreated);
                    builder.AppendLine(Properties.Resources.SsoUserTableCouldBotBeFoundWillBeCreated);
                    builder.AppendLine(Properties.Resources.SsoUserAppTableCouldBotBeFoundWillBeCreated);
                    builder.AppendLine(Properties.Resources.SsoUserPassTableCouldBotBeFoundWillBeCreated);
                    builder.AppendLine(Properties.Resources.DorlevelInfoTableCouldBotBeFoundWillBeCreated);
                    builder.AppendLine(Properties.Resources.NtfMessagesTableCouldBotBeFoundWillBeCreated);
                    ret = true;
                }
                else
                {
                    // This populates the Exists flags read on the following lines, so it must run
                    // before them.
                    _dbOperations.CheckSsoTables();

                    builder.AppendLine(Properties.Resources.DorlevelDbFound);
                    builder.AppendLine(!_dbOperations.SsoUserExists ? Properties.Resources.SsoUserTableCouldBotBeFoundWillBeCreated : Properties.Resources.SsoUserTableFound);
                    builder.AppendLine(!_dbOperations.SsoAppUserExists ? Properties.Resources.SsoUserAppTableCouldBotBeFoundWillBeCreated : Properties.Resources.SsoUserAppTableFound);
                    builder.AppendLine(!_dbOperations.SsoUserPassExists ? Properties.Resources.SsoUserPassTableCouldBotBeFoundWillBeCreated : Properties.Resources.SsoUserPassTableFound);
                    builder.AppendLine(!_dbOperations.DorlevelInfoExists ? Properties.Resources.DorlevelInfoTableCouldBotBeFoundWillBeCreated : Properties.Resources.DorlevelInfoTableFound);
                    builder.AppendLine(!_dbOperations.NtfMessagesExists ? Properties.Resources.NtfMessagesTableCouldBotBeFoundWillBeCreated : Properties.Resources.NtfMessagesTableFouns);

                    // SsoAppSettingsExists is also required here, although it adds no line to the
                    // summary. When all six tables exist, the flag is set through the field, so no
                    // Next-button check runs, and the page is reported as not needed.
                    if (_dbOperations.SsoUserExists && _dbOperations.SsoAppUserExists && _dbOperations.SsoUserPassExists && _dbOperations.DorlevelInfoExists && _dbOperations.NtfMessagesExists && _dbOperations.SsoAppSettingsExists)
                    {
                        _LicenseAccepted = true;
                        ret = false;
                    }
                    else
                    {
                        ret = true;
                    }

                }

                // This runs after both branches, so a missing NetDocument database forces true
                // even when every table above exists.
                if (!_dbOperations.CheckNetDocumentDb())
                {
                    builder.AppendLine(Properties.Resources.NetDocumentDbCouldNotBeFoundWillBeCreated);
                    ret = true;
                }

                // The summary is stored in the field and change notification is raised by the
                // property name, which bypasses the setter's Next-button check.
                _DbInstallInfo = builder.ToString();
                RaisePropertyChanged("DbInstallInfo");
            }
            catch (Exception ex)
            {
                // After an error, the method returns whatever ret held at that point, which is
                // false if the exception came before any check.
                MessageBox.Show(ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// The page is excluded from repair, uninstall and modify runs.
        /// </summary>
        public override bool ShowInRepairMode()
        {
            return false;
        }

        public override bool ShowInUninstallMode()
        {
            return false;
        }

        public override bool ShowInModifyMode()
        {
            return false;
        }

        /// <summary>
        /// Next is disabled before the method reports false, so the page is never displayed in the
        /// wizard.
        /// </summary>
        public override bool ShowInWizard()
        {
            NextButtonEnabled = false;

            return false;
        }
    }
}
