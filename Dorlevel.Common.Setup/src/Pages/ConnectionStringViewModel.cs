/*
 * Collects a database connection for the installer: SQL Server or Oracle, a server, the
 * authentication mode, the credentials and a SQL Server catalog. PageSelected reads the
 * bootstrapper variable "ConnectionString", guesses the provider from its text and pushes each
 * part through the property setters. Each setter recomputes the dependent flags for user name
 * entry, the catalog list and the Next button, so the view stays consistent however the values
 * arrive. SQL Server instances and their database names are fetched on demand. Next rebuilds a
 * connection string from the current fields and writes it back to the same variable, which the
 * page parses again on its next visit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Dorlevel.Common.Setup.Burn;
using Dorlevel.Common.Setup.Contracts;

namespace Dorlevel.Common.Setup.UI.Pages
{
    public class ConnectionStringViewModel : WizardViewModelBase
    {
        /// <summary>
        /// The types offered in the selector, in display order; only these two are handled anywhere
        /// in this class.
        /// </summary>
        private readonly DatabaseServerType[] _serverTypes = new[] { DatabaseServerType.MsSqlServer, DatabaseServerType.Oracle };
        private DatabaseServerType _selectedServerType;
        private string[] _sqlServers;
        private string[] _catalogNames;

        private string _sqlServerName;
        private string _oracleServerName;
        private Visibility _sqlServerVisibility;
        private Visibility _oracleVisibility;
        private bool _sqlAuthenticationChecked;
        private bool _windowsAuthenticationChecked;
        private string _userName;
        private string _password;
        private bool _isDatabaseCatalogsEnabled;
        private bool _isServersLoaded;
        private bool _nextButtonEnabled;
        private bool _userNameEnabled;
        private string _databaseName;
        /// <summary>
        /// Position of the preselected entry in SqlServerCatalogNames; 0 whenever no default
        /// catalog matches or the lookup fails.
        /// </summary>
        private int _SelectedIndexCatalogs;
        /// <summary>
        /// Null until a saved string has been parsed; once set, it is kept even if a later visit
        /// finds the variable empty.
        /// </summary>
        private DbConnectionStringBuilder _connectionString;

        public override string PageTitle
        {
            get { return "Veritabanı Bağlantısı"; }
        }

        public string ServerNameText
        {
            get { return "Sunucu"; }
        }

        public string DatabaseText
        {
            get { return "Veritabanı"; }

        }

        public string UseWindowsAuthenticationText
        {
            get { return "Windows kimlik doğrulaması"; }
        }

        public string UseSQLAuthenticationText
        {
            get { return "Sql kimlik doğrulaması"; }
        }

        public string UserNameText
        {
            get { return "Kullanıcı adı"; }
        }

        public String PasswordText
        {
            get { return "Parola"; }
        }

        public string DatabaseTypeText
        {
            get { return "Veri kaynağı"; }
        }

        public string TestConnectionText
        {
            get { return "Test"; }
        }

        public string SqlServerName
        {
            get { return _sqlServerName; }
            set
            {
                _sqlServerName = value;
                // Catalog lookup needs a server and, under SQL authentication, a user name;
                // UserName and SqlAuthenticationChecked apply the same rule from the other side.
                IsDatabaseCatalogsEnabled = !string.IsNullOrWhiteSpace(_sqlServerName)
                    && (!SqlAuthenticationChecked || !string.IsNullOrWhiteSpace(UserName));
                // This reads the field just assigned, so it must come after the assignment.
                CheckNextButtonEnabled();
                RaisePropertyChanged(() => SqlServerName);
            }
        }

        /// <summary>
        /// An Oracle server only affects Next; no catalog lookup is done for Oracle.
        /// </summary>
        public string OracleServerName
        {
            get { return _oracleServerName; }
            set
            {
                _oracleServerName = value;
                CheckNextButtonEnabled();
                RaisePropertyChanged(() => OracleServerName);
            }
        }

        public DatabaseServerType[] ServerTypes
        {
            get { return _serverTypes; }
        }

        public DatabaseServerType SelectedServerType
        {
            get { return _selectedServerType; }
            set
            {
                _selectedServerType = value;
                // Exactly one of the two server inputs is visible for either offered type.
                SqlServerVisibility = _selectedServerType == DatabaseServerType.MsSqlServer ? Visibility.Visible : Visibility.Collapsed;
                OracleVisibility = _selectedServerType == DatabaseServerType.Oracle ? Visibility.Visible : Visibility.Collapsed;
                // Oracle always needs a user name; SQL Server needs one only under SQL
                // authentication.
                UserNameEnabled = _selectedServerType == DatabaseServerType.Oracle || (_selectedServerType == DatabaseServerType.MsSqlServer && SqlAuthenticationChecked);
                CheckNextButtonEnabled();
                RaisePropertyChanged(() => SelectedServerType);
            }
        }

        /// <summary>
        /// DatabaseName bilinçli olarak set edilmedi.
        /// Kullanicinin catalog setlemesi gerekiyor.
        /// </summary>
        public string DatabaseName
        {
            get { return _databaseName; }
            set { _databaseName = value; RaisePropertyChanged(()=>DatabaseName); }
        }

        public string[] SqlServers
        {
            get { return _sqlServers; }
            set
            {
                _sqlServers = value;
                RaisePropertyChanged(() => SqlServers);
            }
        }

        public string[] SqlServerCatalogNames
        {
            get { return _catalogNames; }
            set
            {
                _catalogNames = value;
                RaisePropertyChanged(() => SqlServerCatalogNames);
            }
        }

        public Visibility SqlServerVisibility
        {
            get { return _sqlServerVisibility; }
            set
            {
                _sqlServerVisibility = value;
                RaisePropertyChanged(() => SqlServerVisibility);
            }
        }

        public Visibility OracleVisibility
        {
            get { return _oracleVisibility; }
            set
            {
                _oracleVisibility = value;
                RaisePropertyChanged(() => OracleVisibility);
            }
        }

        public bool SqlAuthenticationChecked
        {
            get { return _sqlAuthenticationChecked; }
            set
            {
                _sqlAuthenticationChecked = value;
                UserNameEnabled = _sqlAuthenticationChecked;
                IsDatabaseCatalogsEnabled = !string.IsNullOrWhiteSpace(SqlServerName)
                    && (!_sqlAuthenticationChecked || !string.IsNullOrWhiteSpace(UserName));
                // Next is re-evaluated because switching to SQL authentication adds the user name
                // requirement.
                CheckNextButtonEnabled();
                RaisePropertyChanged(() => SqlAuthenticationChecked);
            }
        }

        /// <summary>
        /// Only SqlAuthenticationChecked feeds the connection strings and Next; this flag just
        /// raises its change notification.
        /// </summary>
        public bool WindowsAuthenticationChecked
        {
            get { return _windowsAuthenticationChecked; }
            set
            {
                _windowsAuthenticationChecked = value;
                RaisePropertyChanged(() => WindowsAuthenticationChecked);
            }
        }

        public bool IsDatabaseCatalogsEnabled
        {
            get { return _isDatabaseCatalogsEnabled; }
            set
            {
                _isDatabaseCatalogsEnabled = value;
                RaisePropertyChanged(() => IsDatabaseCatalogsEnabled);
            }
        }

        public bool UserNameEnabled
        {
            get { return _userNameEnabled; }
            set
            {
                _userNameEnabled = value;
                RaisePropertyChanged(() => UserNameEnabled);
            }
        }

        public string UserName
        {
            get { return _userName; }
            set
            {
                _userName = value;
                IsDatabaseCatalogsEnabled = (!SqlAuthenticationChecked || !string.IsNullOrWhiteSpace(_userName)) && !string.IsNullOrWhiteSpace(SqlServerName);
                CheckNextButtonEnabled();
                // Every change to the user name runs a catalog lookup, which opens a SQL Server
                // connection with the current fields; a failed attempt leaves an empty list.
                DatabaseCatalogNamesOpened();
                RaisePropertyChanged(() => UserName);
            }
        }

        public string Password
        {
            get { return _password; }
            set
            {
                _password = value;
                // The password triggers the same catalog lookup as the user name but has no effect
                // on Next, because no rule here requires a password.
                DatabaseCatalogNamesOpened();
                RaisePropertyChanged(() => Password);
            }
        }

        /// <summary>
        /// Overridden to keep the value in this class's own field and raise the notification from
        /// here.
        /// </summary>
        public override bool NextButtonEnabled
        {
            get { return _nextButtonEnabled; }
            set
            {
                _nextButtonEnabled = value;
                RaisePropertyChanged(() => NextButtonEnabled);
            }
        }

        public int SelectedIndexCatalogs
        {
            get { return _SelectedIndexCatalogs; }
            set
            {
                _SelectedIndexCatalogs = value;
                RaisePropertyChanged(() => SelectedIndexCatalogs);
            }
        }

        public ICommand ServerTypeSelectedCommand { get; private set; }
        public ICommand RefreshSqlServersCommand { get; private set; }
        public ICommand DatabaseCatalogNamesOpenedCommand { get; private set; }
        public ICommand ServerNameDropDownOpenedCommand { get; private set; }
        public ICommand TestConnectionCommand { get; private set; }

        public ConnectionStringViewModel(NBootstrapperApplication bootstrapper)
            : base(bootstrapper)
        {
            ServerTypeSelectedCommand = new DelegateCommand(() => ServerTypeSelectionChanged());
            RefreshSqlServersCommand = new DelegateCommand(() => RefreshSqlServers());
            DatabaseCatalogNamesOpenedCommand = new DelegateCommand(() => DatabaseCatalogNamesOpened());
            ServerNameDropDownOpenedCommand = new DelegateCommand(() => ServerNameDropDownOpened());
            TestConnectionCommand = new DelegateCommand(() => TestConnection());
            // SQL authentication stays false here, so the built strings use integrated security
            // until a saved string says otherwise.
            WindowsAuthenticationChecked = true;
        }

        private void BindConnectionString()
        {
            try
            {
                // This is the same variable that Next writes, so revisiting the page restores what
                // the user entered last time.
                string connectionStrintg = Bootstrapper.GetStringVariable("ConnectionString");

                if (!string.IsNullOrWhiteSpace(connectionStrintg))
                {
                    // The provider is guessed from the text: an "Initial Catalog" key, or the
                    // "Integrated Security" that only SQL Server's Windows authentication writes,
                    // means SQL Server; anything else is parsed as Oracle.
                    if (connectionStrintg.ToUpperInvariant().Contains("INITIAL CATALOG") || connectionStrintg.ToUpperInvariant().Contains("INTEGRATED SECURITY"))
                    {
                        _connectionString = new SqlConnectionStringBuilder(connectionStrintg);
                        // The type setter runs after the builder is stored and refreshes
                        // visibility, user name entry and Next for the detected type.
                        SelectedServerType = DatabaseServerType.MsSqlServer;
                    }
                    else
                    {
                        _connectionString = new OracleConnectionStringBuilder(connectionStrintg);
                        SelectedServerType = DatabaseServerType.Oracle;
                    }
                }

                if (_connectionString != null)
                {
                    // UserName and Password each start a catalog lookup before the server name
                    // below is assigned, so those lookups use whatever server name was current.
                    UserName = _connectionString.ContainsKey("User Id") ? (string)_connectionString["User Id"] : null;
                    Password = _connectionString.ContainsKey("Password") ? (string)_connectionString["Password"] : null;
                    // One parsed value fills both server fields, so switching type afterwards
                    // keeps the server name.
                    SqlServerName = OracleServerName = _connectionString.ContainsKey("Data Source") ? (string)_connectionString["Data Source"] : null;
                    // "SSPI", which the builders read back as True, or True (what Next saves) counts as
                    // Windows authentication; any other value, or no key, selects SQL authentication.
                    if (_connectionString.ContainsKey("Integrated Security") && new[] { "SSPI", "TRUE" }.Contains(_connectionString["Integrated Security"].ToString().ToUpperInvariant()))
                    {
                        WindowsAuthenticationChecked = true;
                        SqlAuthenticationChecked = false;
                    }
                    else
                    {
                        WindowsAuthenticationChecked = false;
                        SqlAuthenticationChecked = true;
                    }
                }
                else
                    SelectedServerType = DatabaseServerType.MsSqlServer;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Next needs a server name for the selected type and a user name; SQL Server under
        /// Windows authentication needs no user name.
        /// </summary>
        private void CheckNextButtonEnabled()
        {
            // For example, SQL Server with server "db1" under Windows authentication enables Next;
            // the same server under SQL authentication with an empty user name disables it. Oracle
            // needs both a server and a user name.
            if (SelectedServerType == DatabaseServerType.MsSqlServer)
            {

                if (string.IsNullOrWhiteSpace(_sqlServerName) ||
                    (SqlAuthenticationChecked && string.IsNullOrWhiteSpace(UserName)))
                {
                    NextButtonEnabled = false;
                    return;
                }
            }
            else if (SelectedServerType == DatabaseServerType.Oracle)
            {
                if (string.IsNullOrWhiteSpace(_oracleServerName) ||
                   string.IsNullOrWhiteSpace(UserName))
                {
                    NextButtonEnabled = false;
                    return;
                }
            }

            NextButtonEnabled = true;
        }

        /// <summary>
        /// Only the panel for the other type is collapsed here; the selected panel's visibility is
        /// left to the SelectedServerType setter.
        /// </summary>
        private void ServerTypeSelectionChanged()
        {
            if (SelectedServerType == DatabaseServerType.MsSqlServer)
            {
                OracleVisibility = Visibility.Collapsed;
            }
            else
            {
                SqlServerVisibility = Visibility.Collapsed;
            }
        }

        private void RefreshSqlServers()
        {
            // The previous cursor is saved and restored in finally, so the wait cursor clears even
            // when the lookup throws.
            var myCursor = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait;

            try
            {
                // Each row gives a server name and an optional instance name. For example, server
                // "SRV" with instance "SQLEXPRESS" becomes "SRV\SQLEXPRESS", and a default
                // instance with an empty instance name becomes "SRV".
                using (var db = SqlDataSourceEnumerator.Instance.GetDataSources())
                {
                    var serverNames = new List<string>();
                    foreach (DataRow row in db.Rows)
                    {
                        serverNames.Add(string.IsNullOrEmpty(row["InstanceName"].ToString())
                                            ? row["ServerName"].ToString()
                                            : row["ServerName"].ToString() + "\\" + row["InstanceName"].ToString());
                    }
                    SqlServers = serverNames.ToArray();
                }

                // Set only on success, so after a failure the next drop-down opening tries the
                // lookup again.
                _isServersLoaded = true;
            }
            catch (Exception)
            {
                //"ODBC opening error is probably because the user who is trying to retreive the sql instances is not an administrator."
                SqlServers = new string[0];
            }
            finally
            {
                Mouse.OverrideCursor = myCursor;
            }

        }

        private void DatabaseCatalogNamesOpened()
        {
            var myCursor = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait;

            try
            {
                // Always uses the SQL Server connection string, whatever type is selected.
                using (var sqlConnection = new SqlConnection(GetSqlServerConnectionString()))
                {
                    var adapter = new SqlDataAdapter("SELECT name FROM master..sysdatabases", sqlConnection);
                    var dataSet = new DataSet();
                    adapter.Fill(dataSet);
                    
                    var catalogNames = new List<string>();
                    var dbNameIndex = 0;
                    var tempDatabaseIndex = 0;
                    // GetDefaultCatalogName is the hook a derived page uses to preselect a
                    // database; the empty default skips matching and leaves index 0.
                    bool isdatabasefilled = !(GetDefaultCatalogName().CompareTo("") == 0);
                    foreach (DataRow row in dataSet.Tables[0].Rows)
                    {
                        catalogNames.Add(row["name"].ToString());
                        if (isdatabasefilled)
                        {
                            // The match ignores case. For example, default "AppDb" against rows
                            // master, tempdb and APPDB gives index 2. With duplicate names the
                            // last match wins, and no match leaves index 0.
                            if (row["name"].ToString().ToUpper().CompareTo(GetDefaultCatalogName().ToUpper()) == 0)
                            {
                                tempDatabaseIndex = dbNameIndex;
                            }
                        }
                        dbNameIndex += 1;
                    }
                    SqlServerCatalogNames = catalogNames.ToArray();
                    SelectedIndexCatalogs = tempDatabaseIndex;

                    
                }
            }
            catch (Exception)
            {
                // A failed connection or query shows an empty list rather than an error.
                SqlServerCatalogNames = new string[0];
                SelectedIndexCatalogs = 0;
               
            }
            finally
            {
                Mouse.OverrideCursor = myCursor;
            }
        }

        private void ServerNameDropDownOpened()
        {
            // Servers are enumerated on the first opening only; later openings reuse the list
            // unless Refresh runs.
            if (!_isServersLoaded)
                RefreshSqlServers();
        }

        /// <summary>
        /// burdaki sqlconnection stringin sebebi sources tarafinda tutulan connection datasetinde initial catalog olmadigindan
        /// cataogları data çekerken error veriyordu. Bunu fixledigim için provider=sqloleb eklememe gerek kalmadı çünkü
        /// eğer USER ıd parola varsa sql provider yerine sqloledb kullanılması gerekiyordu. Db ismide böylece setting stringden çağırıldı.
        /// </summary>
        /// <returns></returns>
        private string GetSqlServerConnectionString()
        {
            // Null fields become empty strings so the builder always gets a value; the database
            // name is added under either authentication.
            var builder = new SqlConnectionStringBuilder();
            builder.DataSource = SqlServerName ?? string.Empty;
            // Without a database name no Initial Catalog is written, so the connection uses the
            // login's default database.
            if (!string.IsNullOrEmpty(DatabaseName))
                builder.InitialCatalog = DatabaseName;
            if (SqlAuthenticationChecked)
            {
                builder.UserID = UserName ?? string.Empty;
                builder.Password = Password ?? string.Empty;
            }
            else
            {
                // Integrated Security=True is one of the two values BindConnectionString reads
                // back as Windows authentication.
                builder.IntegratedSecurity = true;
            }
            return builder.ConnectionString;
        }

        private string GetOracleConnectionString()
        {
            // Oracle strings always carry a user name and password; no integrated option is built.
            var builder = new OracleConnectionStringBuilder();
            builder.DataSource = OracleServerName ?? string.Empty;
            builder.UserID = UserName ?? string.Empty;
            builder.Password = Password ?? string.Empty;
            return builder.ConnectionString;
        }

        private void TestConnection()
        {
            IDbConnection connection = null;
            if (SelectedServerType == DatabaseServerType.MsSqlServer)
            {
                if (string.IsNullOrWhiteSpace(SqlServerName))
                {
                    MessageBox.Show("Sunucu adı boş geçilemez", "Test Sonucu", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                // The test uses the same builders as Next, so a successful test reflects the
                // string that will be saved.
                connection = new SqlConnection(GetSqlServerConnectionString());
            }
            else
            {
                if (string.IsNullOrWhiteSpace(OracleServerName))
                {
                    MessageBox.Show("Sunucu adı boş geçilemez", "Test Sonucu", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                connection = new OracleConnection(GetOracleConnectionString());
            }


            try
            {
                // Opening and then closing is the whole test; any exception's message is shown as
                // the result.
                connection.Open();
                connection.Close();
                MessageBox.Show("Bağlantı başarılı", "Test Sonucu", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Test Sonucu", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        protected override void Loaded()
        {
        }

        protected override void Next()
        {
            // The saved string's format also decides which provider BindConnectionString guesses
            // on the next visit.
            Bootstrapper.SetStringVariable("ConnectionString", SelectedServerType == DatabaseServerType.MsSqlServer ? GetSqlServerConnectionString() : GetOracleConnectionString());
            base.Next();
        }

        public override void PageSelected()
        {
            // The saved variable is parsed again on every arrival, overwriting the fields with its
            // contents.
            BindConnectionString();
            CheckNextButtonEnabled();
        }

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

        public override bool ShowInWizard()
        {
            // The page is skipped once the product is installed; the repair, uninstall and modify
            // checks above all return false.
            return Bootstrapper.InstallMode != InstallMode.Installed;
        }

        /// <summary>
        /// Derived pages override this to name a catalog that the database list preselects.
        /// </summary>
        public virtual string GetDefaultCatalogName()
        {
            return "";
        }
    }
}
