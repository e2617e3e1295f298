/*
 * Opens each custom settings editor from a property grid and checks what it writes back. A test
 * shows a settings object, or a dictionary of values described by a settings type, through
 * GridHost and picks a row by its display name. It then calls GridHost.Edit with a predicate that
 * selects the expected dialog and a callback that fills it in and confirms. The assertions read
 * the settings object or dictionary and the text the row's converter produces. DbSettings and
 * TraceHolder supply the attributed properties, Connect fills the data connection dialog by
 * control order, and the last test calls the DocumentTypes helpers directly.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dorlevel.Common.Windows;
using Dorlevel.Common.Windows.Misc;
using Dorlevel.Common.Windows.Settings.Dialogs;
using Dorlevel.Framework.AJM.Settings;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Settings;
using Microsoft.Data.ConnectionUI;
using Xunit;

namespace Windows.Tests
{
    /// <summary>
    /// The hidden ConnectionString (Visible = false) holds the full string, while the shown
    /// DisplayConnectionString row is the one edited; the tests expect the editor to write the
    /// hidden string, the display string and DbType together.
    /// </summary>
    public class DbSettings
    {
        [NSetting(NSettingType.DataBaseType, Category = "Veritabanı", DisplayName = "Tip")]
        public NSettingDbType DbType { get; set; }
        [NSetting(NSettingType.HiddenConnectionString, Category = "Veritabanı", DisplayName = "Gizli", Visible = false)]
        public string ConnectionString { get; set; }
        [NSetting(NSettingType.ConnectionString, Category = "Veritabanı", DisplayName = "Bağlantı")]
        public string DisplayConnectionString { get; set; }
    }

    /// <summary>
    /// Each property starts non-null so its dialog opens on existing values; Documents begins with
    /// file type id 9, which the document test expects to appear checked as txt.
    /// </summary>
    public class TraceHolder
    {
        [NSetting(NSettingType.TraceSetting, DisplayName = "İzleme")]
        public NTraceSettings Trace { get; set; } = new NTraceSettings();
        [NSetting(NSettingType.AjmTraceSetting, DisplayName = "İş izleme")]
        public NAjmTraceSettings JobTrace { get; set; } = new NAjmTraceSettings();
        [NSetting(NSettingType.DocumentSetting, DisplayName = "Doküman")]
        public NDocumentSettings Documents { get; set; } = new NDocumentSettings { FileMaxSize = 10, FileType = "9" };
    }

    public class EditorTests
    {
        /// <summary>
        /// Expected display names of the trace level combo box in list order; both trace dialogs
        /// must show each level exactly once.
        /// </summary>
        private static readonly string[] Levels = { "Off", "Kritik Hata-Fatal", "Hata-Error", "Uyarı-Warning", "Bilgi-Info", "Detaylı-Verbose" };

        [Fact]
        public void ConnectionStringEditorWritesTheHiddenStringAndTheDatabaseType()
        {
            var settings = new DbSettings { ConnectionString = "Data Source=old;Initial Catalog=Db;User ID=u;Password=p" };
            // Rows are looked up by DisplayName, so "Bağlantı" selects the DisplayConnectionString
            // row.
            var row = GridHost.Rows(GridHost.Show(settings))["Bağlantı"];
            string opened = null;

            // The return value is what the row shows after editing, compared below with the
            // display string written to the settings.
            var shown = (string)GridHost.Edit(row, f => f is DataConnectionDialog, f =>
            {
                // Read before filling, this shows that the dialog opened on the server from the
                // hidden string even though the display string is null.
                opened = f.Controls.OfType<TextBox>().First().Text;
                // The database is left empty, so the rebuilt string below has no Initial Catalog.
                Connect(f, "Oracle Database", "orahost", "", "scott", "tiger");
            });

            Assert.Equal("old", opened);
            // The hidden string is rebuilt only from the dialog entries that have values.
            Assert.Equal("Data Source=orahost;User ID=scott;Password=tiger", settings.ConnectionString);
            Assert.Equal(NSettingDbType.Oracle, settings.DbType);
            // The display string keeps the server but omits the password and, for this source, any
            // Application Name.
            Assert.Equal(shown, settings.DisplayConnectionString);
            Assert.Contains("orahost", shown);
            Assert.DoesNotContain("tiger", shown);
            Assert.DoesNotContain("Application Name", shown);
        }

        [Fact]
        public void ConnectionStringEditorKeepsCustomSettingsKeysInStepAndNamesTheSqlApplication()
        {
            var values = new Dictionary<string, object>
            {
                { "DbType", "Oracle" }, { "ConnectionString", "Data Source=ora;User ID=a;Password=b" }, { "DisplayConnectionString", "Data Source=ora" }
            };
            // Custom settings keep their values in a dictionary keyed by property name, with
            // DbSettings giving the metadata; DbType starts as a string here.
            var row = GridHost.Rows(GridHost.Show(GridHost.Custom(typeof(DbSettings), values)))["Bağlantı"];

            GridHost.Edit(row, f => f is DataConnectionDialog, f => Connect(f, "Microsoft SQL Server", "sqlhost", "Kvkk", "sa", "secret"));

            Assert.Equal("Data Source=sqlhost;Initial Catalog=Kvkk;User ID=sa;Password=secret", values["ConnectionString"]);
            // The editor writes back the enum value, replacing the stored string.
            Assert.Equal(NSettingDbType.Sql, values["DbType"]);
            var shown = (string)values["DisplayConnectionString"];
            // For this source an Application Name entry is appended to the display string, which
            // still leaves out the password.
            Assert.EndsWith(";Application Name=NETSISWEB", shown);
            Assert.DoesNotContain("secret", shown);
        }

        [Fact]
        public void TraceDialogListsEachLevelOnceAndWritesTheSettings()
        {
            var settings = new TraceHolder();
            var row = GridHost.Rows(GridHost.Show(settings))["İzleme"];
            string[] listed = null;

            GridHost.Edit(row, f => f is TraceSettingsDialog, f =>
            {
                // Dialog controls are found by name.
                var levels = GridHost.Control<ComboBox>(f, "cmbTraceLevel");
                // Items are TraceLevel objects, and only their DisplayName is compared.
                listed = levels.Items.Cast<TraceLevel>().Select(l => l.DisplayName).ToArray();
                levels.SelectedValue = NTraceLevel.Warning;
                GridHost.Control<CheckBox>(f, "chkEnableFile").Checked = true;
                GridHost.Control<NumericUpDown>(f, "maxFileCount").Value = 3;
                // Values reach settings.Trace only when OK is clicked.
                GridHost.Control<Button>(f, "btnOk").PerformClick();
            });

            Assert.Equal(Levels, listed);
            Assert.Equal(NTraceLevel.Warning, settings.Trace.TraceLevel);
            Assert.True(settings.Trace.EnableFileLog);
            Assert.Equal(3, settings.Trace.FileMaxCount);
            // The converter text names the level and file logging; FileMaxCount does not appear in
            // it.
            Assert.Equal("İzleme Detayı:Warning;Dosyadan İzleme;", row.PropertyDescriptor.Converter.ConvertToString(settings.Trace));
        }

        [Fact]
        public void JobManagerTraceDialogListsEachLevelOnceAndWritesTheDatabaseLog()
        {
            var settings = new TraceHolder();
            var row = GridHost.Rows(GridHost.Show(settings))["İş izleme"];
            string[] listed = null;

            GridHost.Edit(row, f => f is AjmTraceSettingsDialog, f =>
            {
                var levels = GridHost.Control<ComboBox>(f, "cmbTraceLevel");
                listed = levels.Items.Cast<TraceLevel>().Select(l => l.DisplayName).ToArray();
                levels.SelectedValue = NTraceLevel.Verbose;
                GridHost.Control<CheckBox>(f, "chkEnableDb").Checked = true;
                GridHost.Control<CheckBox>(f, "chkEnableConsole").Checked = true;
                GridHost.Control<Button>(f, "btnOk").PerformClick();
            });

            Assert.Equal(Levels, listed);
            Assert.Equal(NTraceLevel.Verbose, settings.JobTrace.TraceLevel);
            Assert.True(settings.JobTrace.EnableDbLog);
            // Database and console logging each add their own part, and the last part has no
            // trailing semicolon.
            Assert.Equal("İzleme Detayı:Verbose;Veritabanından İzleme;Konsoldan İzleme", row.PropertyDescriptor.Converter.ConvertToString(settings.JobTrace));
        }

        [Fact]
        public void DocumentDialogWritesSizeAndCheckedTypeIds()
        {
            var settings = new TraceHolder();
            var row = GridHost.Rows(GridHost.Show(settings))["Doküman"];
            string[] checkedAtStart = null;

            GridHost.Edit(row, f => f is DocumentSettingsDialog, f =>
            {
                var types = GridHost.Control<CheckedListBox>(f, "fileTypeList");
                checkedAtStart = types.CheckedItems.Cast<object>().Select(t => t.ToString()).ToArray();
                // The pdf item is found by its NDocumentTypes value rather than by list position.
                types.SetItemChecked(types.Items.Cast<DocumentTypes>().ToList().FindIndex(t => t.NDocumentTypes == NDocumentTypes.pdf), true);
                GridHost.Control<NumericUpDown>(f, "maxFileSize").Value = 5;
                GridHost.Control<Button>(f, "btnOk").PerformClick();
            });

            // The starting FileType "9" shows as txt checked.
            Assert.Equal(new[] { "txt" }, checkedAtStart);
            // Checked ids are joined with commas, so checking pdf adds 17 after the existing 9.
            Assert.Equal("9,17", settings.Documents.FileType);
            Assert.Equal(5, settings.Documents.FileMaxSize);
            Assert.Equal("Max dosya boyutu :5; Desteklenen Dosya Tipleri :txt;pdf;", row.PropertyDescriptor.Converter.ConvertToString(settings.Documents));
        }

        [Fact]
        public void DocumentTypesCheckAFileExtensionAgainstTheAllowedIds()
        {
            // The extension match ignores case and accepts ids in any order. A null id list or a
            // file name without an extension never matches.
            Assert.True(DocumentTypes.CheckIsFileTypeinParamList(@"C:\belgeler\rapor.PDF", "9,17"));
            Assert.True(DocumentTypes.CheckIsFileTypeinParamList("notlar.txt", "19,9"));
            Assert.False(DocumentTypes.CheckIsFileTypeinParamList("rapor.docx", "9,17"));
            Assert.False(DocumentTypes.CheckIsFileTypeinParamList("notlar.txt", null));
            Assert.False(DocumentTypes.CheckIsFileTypeinParamList("notlar", "9"));

            // All ids from 1 to 19 are comma-joined, and each description ends its extension with
            // a semicolon: "1,3" gives "doc;log;".
            Assert.Equal(string.Join(",", Enumerable.Range(1, 19)), DocumentTypes.GetAllDocumentTypeID());
            Assert.Equal("doc;log;", DocumentTypes.GetSelectedDocumentTypeDescription("1,3"));
        }

        /// <summary>Fills the data connection dialog and presses OK.</summary>
        private static void Connect(Form dialog, string source, string server, string database, string user, string password)
        {
            // Controls are picked by type and position. Single requires exactly one combo box and
            // exactly one OK button. The text boxes are taken as server, database, user and
            // password in that order, matching the first test, which reads the server from box 0.
            var sourceBox = dialog.Controls.OfType<ComboBox>().Single();
            // The source item is chosen by its display text.
            sourceBox.SelectedItem = sourceBox.Items.Cast<object>().Single(s => s.ToString() == source);
            var boxes = dialog.Controls.OfType<TextBox>().ToArray();
            boxes[0].Text = server;
            boxes[1].Text = database;
            boxes[2].Text = user;
            boxes[3].Text = password;
            dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
        }
    }
}
