// Stand-in for Microsoft.Data.ConnectionUI's DataConnectionDialog: a simple dialog that builds a
// SQL Server (or Oracle) connection string from server, database and sign-in fields.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Data.ConnectionUI
{
    public class DataProvider
    {
        public static readonly DataProvider SqlDataProvider = new DataProvider("System.Data.SqlClient", ".NET Framework Data Provider for SQL Server");
        public static readonly DataProvider OracleDataProvider = new DataProvider("System.Data.OracleClient", ".NET Framework Data Provider for Oracle");

        public DataProvider(string name, string displayName)
        {
            Name = name;
            DisplayName = displayName;
        }

        public string Name { get; }
        public string DisplayName { get; }
    }

    public class DataSource
    {
        public static readonly DataSource SqlDataSource = new DataSource("MicrosoftSqlServer", "Microsoft SQL Server", DataProvider.SqlDataProvider);
        public static readonly DataSource OracleDataSource = new DataSource("Oracle", "Oracle Database", DataProvider.OracleDataProvider);

        public DataSource(string name, string displayName, params DataProvider[] providers)
        {
            Name = name;
            DisplayName = displayName;
            Providers = new List<DataProvider>(providers);
        }

        public string Name { get; }
        public string DisplayName { get; }
        public ICollection<DataProvider> Providers { get; }
        public override string ToString() => DisplayName;
    }

    public class DataConnectionDialog : Form
    {
        private readonly ComboBox _source = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox _server = new TextBox();
        private readonly TextBox _database = new TextBox();
        private readonly CheckBox _integrated = new CheckBox { Text = "Windows Authentication" };
        private readonly TextBox _user = new TextBox();
        private readonly TextBox _password = new TextBox { UseSystemPasswordChar = true };
        private string _connectionString = string.Empty;

        public DataConnectionDialog()
        {
            Text = "Connection Properties";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 260);
            MinimizeBox = MaximizeBox = false;
            int y = 12;
            foreach (var pair in new[] { Tuple.Create("Data source:", (Control)_source), Tuple.Create("Server name:", (Control)_server), Tuple.Create("Database name:", (Control)_database), Tuple.Create("", (Control)_integrated), Tuple.Create("User name:", (Control)_user), Tuple.Create("Password:", (Control)_password) })
            {
                Controls.Add(new Label { Text = pair.Item1, Location = new Point(12, y + 3), AutoSize = true });
                pair.Item2.Location = new Point(120, y);
                pair.Item2.Width = 245;
                Controls.Add(pair.Item2);
                y += 32;
            }
            // Only OK and Cancel are offered. Unlike the library's dialog, which also has Test
            // Connection and Advanced buttons, this stub never opens a connection, and only the
            // six fields above go into the string that Build writes.
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(200, y + 4) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(290, y + 4) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            _integrated.CheckedChanged += (s, e) => _user.Enabled = _password.Enabled = !_integrated.Checked;
            ok.Click += (s, e) => _connectionString = Build();
            Load += (s, e) =>
            {
                foreach (var source in DataSources)
                    _source.Items.Add(source);
                _source.SelectedItem = SelectedDataSource;
                Fill();
            };
            _source.SelectedIndexChanged += (s, e) => SelectedDataSource = (DataSource)_source.SelectedItem;
        }

        public ICollection<DataSource> DataSources { get; } = new List<DataSource>();
        public DataSource UnspecifiedDataSource { get; } = new DataSource("Unspecified", "<other>");
        public DataSource SelectedDataSource { get; set; }
        /// <summary>
        /// SelectedDataProvider is stored but never read in this stub: the fields shown and the
        /// string Build writes follow SelectedDataSource alone. In the library, the chosen provider
        /// decides which connection properties and controls the dialog uses.
        /// </summary>
        public DataProvider SelectedDataProvider { get; set; }

        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value ?? string.Empty; }
        }

        public string DisplayConnectionString => Mask(_connectionString);

        public static DialogResult Show(DataConnectionDialog dialog) => Show(dialog, null);

        public static DialogResult Show(DataConnectionDialog dialog, IWin32Window owner)
        {
            return dialog.ShowDialog(owner);
        }

        private void Fill()
        {
            var builder = new DbConnectionStringBuilder();
            try { builder.ConnectionString = _connectionString; } catch (ArgumentException) { }
            _server.Text = Get(builder, "Data Source", "Server");
            _database.Text = Get(builder, "Initial Catalog", "Database");
            _integrated.Checked = Get(builder, "Integrated Security", "Trusted_Connection").Length > 0 && !Get(builder, "Integrated Security", "Trusted_Connection").Equals("false", StringComparison.OrdinalIgnoreCase);
            _user.Text = Get(builder, "User ID", "UID");
            _password.Text = Get(builder, "Password", "PWD");
        }

        private static string Get(DbConnectionStringBuilder builder, params string[] keys)
        {
            foreach (var key in keys)
            {
                object value;
                if (builder.TryGetValue(key, out value))
                    return Convert.ToString(value);
            }
            return string.Empty;
        }

        private string Build()
        {
            var builder = new DbConnectionStringBuilder { { "Data Source", _server.Text } };
            if (SelectedDataSource != DataSource.OracleDataSource && _database.Text.Length > 0)
                builder["Initial Catalog"] = _database.Text;
            if (_integrated.Checked)
                builder["Integrated Security"] = "True";
            else
            {
                builder["User ID"] = _user.Text;
                builder["Password"] = _password.Text;
            }
            return builder.ConnectionString;
        }

        private static string Mask(string connectionString)
        {
            var builder = new DbConnectionStringBuilder();
            try { builder.ConnectionString = connectionString; } catch (ArgumentException) { return connectionString; }
            if (builder.ContainsKey("Password"))
                builder["Password"] = "********";
            return builder.ConnectionString;
        }
    }
}
