/*
 * Tests that the NSetting attributes on plain and dictionary-backed settings decide which rows the
 * settings grid shows, and their category, editor, converter and default value. Each test builds
 * settings, passes them to GridHost.Show, then reads rows by shown name through GridHost.Rows or
 * checks the object itself. For CustomSettings, GridHost.Custom adds the Metadata written for a
 * model type, so the dictionary's keys get that type's attributes. Validation tests go through
 * GridHost.Validate, which closes the message box and returns its text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using System.Threading;
using Dorlevel.Common.Windows.Editors;
using Dorlevel.Framework.AJM.Settings;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Settings;
using Xunit;

namespace Windows.Tests
{
    /// <summary>
    /// Red has a Description and Green has none, so the enum converter is tested both with a
    /// description and with the member name.
    /// </summary>
    public enum Colour
    {
        [Description("Kırmızı")] Red,
        Green
    }

    /// <summary>
    /// Model for the row test: one property per NSettingType, plus an invisible setting and a plain
    /// property that the test expects to be left out of the grid.
    /// </summary>
    public class MappedSettings
    {
        [NSetting(NSettingType.Text, Category = "Servis", DisplayName = "Adres", Description = "Servis adresi", Readonly = true)]
        public string Address { get; set; }
        [NSetting(NSettingType.HiddenConnectionString, Category = "Veritabanı", DisplayName = "Gizli", Visible = false)]
        public string ConnectionString { get; set; }
        [NSetting(NSettingType.ConnectionString, Category = "Veritabanı", DisplayName = "Bağlantı")]
        public string DisplayConnectionString { get; set; }
        [NSetting(NSettingType.OracleConnectionString, Category = "Veritabanı", DisplayName = "Oracle")]
        public string Oracle { get; set; }
        [NSetting(NSettingType.FileSelect, Category = "Dosyalar", DisplayName = "Dosya")]
        public string File { get; set; }
        [NSetting(NSettingType.FolderSelect, Category = "Dosyalar", DisplayName = "Klasör")]
        public string Folder { get; set; }
        [NSetting(NSettingType.TraceSetting, Category = "Günlük", DisplayName = "İzleme")]
        public NTraceSettings Trace { get; set; }
        [NSetting(NSettingType.AjmTraceSetting, Category = "Günlük", DisplayName = "İş izleme")]
        public NAjmTraceSettings JobTrace { get; set; }
        [NSetting(NSettingType.DocumentSetting, Category = "Belgeler", DisplayName = "Doküman")]
        public NDocumentSettings Documents { get; set; }
        [NSetting(NSettingType.StringArray, Category = "Servis", DisplayName = "Sunucular")]
        public string[] Hosts { get; set; }
        [NSetting(NSettingType.Password, Category = "Servis", DisplayName = "Şifre")]
        public string Password { get; set; }
        [NSetting(NSettingType.Text, Category = "Servis", DisplayName = "Açık")]
        public bool Enabled { get; set; }
        [NSetting(NSettingType.Text, Category = "Servis", DisplayName = "Renk")]
        public Colour Colour { get; set; }
        /// <summary>
        /// Has no NSetting attribute, and the row test expects it to have no row.
        /// </summary>
        public string NotASetting { get; set; }
    }

    /// <summary>
    /// Defaults are given as strings, and the test expects them parsed into a DateTime, an enum and
    /// an int.
    /// </summary>
    public class DefaultSettings
    {
        [NSetting(NSettingType.Text, DisplayName = "Başlangıç", DefaultValue = "31.12.2020 14:05:00")]
        public DateTime Start { get; set; }
        [NSetting(NSettingType.Text, DisplayName = "Seviye", DefaultValue = "Warning")]
        public NTraceLevel Level { get; set; }
        [NSetting(NSettingType.Text, DisplayName = "Adet", DefaultValue = "15")]
        public int Count { get; set; }
        /// <summary>
        /// No DefaultValue, so the initializer's "kept" is expected to stay.
        /// </summary>
        [NSetting(NSettingType.Text, DisplayName = "Ad")]
        public string Name { get; set; } = "kept";
    }

    public class RequiredSettings
    {
        [NSetting(NSettingType.Text, DisplayName = "Ad", Required = true)]
        public string Name { get; set; }
        [NSetting(NSettingType.Text, DisplayName = "Adres", Required = true)]
        public string Address { get; set; }
        [NSetting(NSettingType.Text, DisplayName = "Kod", Required = true)]
        public string Code { get; set; }
        [NSetting(NSettingType.Text, DisplayName = "Not")]
        public string Note { get; set; }
    }

    /// <summary>
    /// Model whose Metadata drives the CustomSettings tests: Port has a default, Name is required
    /// and ConnectionString is hidden.
    /// </summary>
    public class ServiceSettings
    {
        [NSetting(NSettingType.Text, Category = "Servis", DisplayName = "Port", DefaultValue = 8080)]
        public int Port { get; set; }
        [NSetting(NSettingType.Text, Category = "Servis", DisplayName = "Ad", Required = true)]
        public string Name { get; set; }
        [NSetting(NSettingType.HiddenConnectionString, Category = "Veritabanı", DisplayName = "Gizli", Visible = false)]
        public string ConnectionString { get; set; }
        [NSetting(NSettingType.TraceSetting, Category = "Günlük", DisplayName = "İzleme")]
        public NTraceSettings Trace { get; set; }
    }

    public class SettingsGridTests
    {
        [Fact]
        public void NSettingAttributesChooseTheRowsTheirTextEditorsAndConverters()
        {
            var rows = GridHost.Rows(GridHost.Show(new MappedSettings()));

            // Twelve names: the invisible ConnectionString and NotASetting are absent.
            var shown = new[] { "Açık", "Adres", "Bağlantı", "Doküman", "Dosya", "İş izleme", "İzleme", "Klasör", "Oracle", "Renk", "Sunucular", "Şifre" };
            // Both sides are sorted ordinally, so only the set of names is compared, and the
            // Turkish letters sort the same under any culture.
            Assert.Equal(shown.OrderBy(k => k, StringComparer.Ordinal), rows.Keys.OrderBy(k => k, StringComparer.Ordinal));
            var address = rows["Adres"].PropertyDescriptor;
            Assert.Equal("Servis", address.Category);
            Assert.Equal("Servis adresi", address.Description);
            Assert.True(address.IsReadOnly);
            // A Text setting gets no "..." editor, which is why the address row has none.
            Assert.Null(address.GetEditor(typeof(UITypeEditor)));

            var editors = new Dictionary<string, Type>
            {
                { "Bağlantı", typeof(ConnectionStringEditor) }, { "Oracle", typeof(ConnectionStringEditor) },
                { "Dosya", typeof(FileSelectionEditor) }, { "Klasör", typeof(FolderSelectionEditor) },
                { "İzleme", typeof(TraceSettingsEditor) }, { "İş izleme", typeof(AjmTraceSettingsEditor) },
                { "Doküman", typeof(DocumentServiceSettingsEditor) }
            };
            foreach (var editor in editors)
                Assert.IsType(editor.Value, rows[editor.Key].PropertyDescriptor.GetEditor(typeof(UITypeEditor)));
            var converters = new Dictionary<string, Type>
            {
                { "Bağlantı", typeof(ConnectionStringTypeConverter) }, { "Oracle", typeof(ConnectionStringTypeConverter) },
                { "İzleme", typeof(TraceSettingsConverter) }, { "İş izleme", typeof(AjmTraceSettingsConverter) },
                { "Doküman", typeof(DocumentSettingsConverter) }, { "Sunucular", typeof(StringArrayConverter) },
                { "Açık", typeof(YesNoConverter) }, { "Renk", typeof(EnumDescConverter) }
            };
            foreach (var converter in converters)
                Assert.IsType(converter.Value, rows[converter.Key].PropertyDescriptor.Converter);

            // The Password type marks the row so the grid masks its text.
            Assert.Equal(PasswordPropertyTextAttribute.Yes, rows["Şifre"].PropertyDescriptor.Attributes[typeof(PasswordPropertyTextAttribute)]);
            // The array converter joins items with a comma and no space.
            Assert.Equal("a,b", rows["Sunucular"].PropertyDescriptor.Converter.ConvertToString(new[] { "a", "b" }));
            var yesNo = rows["Açık"].PropertyDescriptor.Converter;
            Assert.Equal("Evet", yesNo.ConvertToString(true));
            Assert.Equal(false, yesNo.ConvertFromString("Hayır"));
            var colour = rows["Renk"].PropertyDescriptor.Converter;
            Assert.Equal("Kırmızı", colour.ConvertToString(Colour.Red));
            Assert.Equal("Green", colour.ConvertToString(Colour.Green));
            // Conversion from text works through the description too, so "Kırmızı" reads back as
            // Red.
            Assert.Equal(Colour.Red, colour.ConvertFromString("Kırmızı"));
        }

        [Fact]
        public void EnumRowShowsAValueWithoutAMemberAsItsNumber()
        {
            // 7 matches no Colour member.
            var colour = GridHost.Rows(GridHost.Show(new MappedSettings { Colour = (Colour)7 }))["Renk"];

            Assert.Equal("7", colour.PropertyDescriptor.Converter.ConvertToString(colour.Value));
            // A plain numeric string is passed through as it is.
            Assert.Equal("7", colour.PropertyDescriptor.Converter.ConvertToString("7"));
        }

        [Fact]
        public void DefaultValuesAreWrittenIntoTheShownSettingsWithDatesDayFirst()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // en-US reads dates month-first, so parsing "31.12.2020" there would fail unless the
            // default is read day-first.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                var settings = new DefaultSettings();
                GridHost.Show(settings);

                // 31 December at 14:05, from "31.12.2020 14:05:00" read as day, month, year.
                Assert.Equal(new DateTime(2020, 12, 31, 14, 5, 0), settings.Start);
                Assert.Equal(NTraceLevel.Warning, settings.Level);
                Assert.Equal(15, settings.Count);
                Assert.Equal("kept", settings.Name);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void CustomSettingsShowTheirKeysThroughTheirMetadata()
        {
            // Trace is stored as JSON text, and Port is null so that its default applies.
            var values = new Dictionary<string, object>
            {
                { "Port", null }, { "Name", "svc" }, { "ConnectionString", "Data Source=x" },
                { "Trace", "{\"TraceLevel\":3,\"EnableFileLog\":true}" }
            };
            var rows = GridHost.Rows(GridHost.Show(GridHost.Custom(typeof(ServiceSettings), values)));

            // ConnectionString is a key but, with Visible = false, gets no row.
            Assert.Equal(new[] { "Ad", "Port", "İzleme" }.OrderBy(k => k, StringComparer.Ordinal), rows.Keys.OrderBy(k => k, StringComparer.Ordinal));
            Assert.Equal("Servis", rows["Port"].PropertyDescriptor.Category);
            // The default 8080 is written back into the caller's dictionary, not just shown.
            Assert.Equal(8080, values["Port"]);
            Assert.Equal(8080, rows["Port"].Value);
            Assert.IsType<TraceSettingsEditor>(rows["İzleme"].PropertyDescriptor.GetEditor(typeof(UITypeEditor)));
            // TraceLevel 3 in the JSON is expected to show as Warning, and EnableFileLog true adds
            // the file-logging entry.
            Assert.Equal("İzleme Detayı:Warning;Dosyadan İzleme;", rows["İzleme"].PropertyDescriptor.Converter.ConvertToString(rows["İzleme"].Value));
        }

        [Fact]
        public void DefaultsLeaveLoadedCustomValuesAsTheyAre()
        {
            // Port already holds 9000, so the default of 8080 must not overwrite it.
            var values = new Dictionary<string, object> { { "Port", 9000 }, { "Name", "svc" }, { "ConnectionString", null }, { "Trace", null } };
            GridHost.Rows(GridHost.Show(GridHost.Custom(typeof(ServiceSettings), values)));

            Assert.Equal(9000, values["Port"]);
        }

        [Fact]
        public void ValidateSettingsNamesEachEmptyRequiredField()
        {
            // Name is null, Code is empty and Address is filled, so an empty string counts as
            // missing just as null does.
            var settings = new RequiredSettings { Address = "Ankara", Code = "" };
            var grid = GridHost.Show(settings);
            bool valid;

            // One line per missing required field, each ending in a newline, in declaration order;
            // Note is not required and is not named.
            Assert.Equal("Ad zorunludur" + Environment.NewLine + "Kod zorunludur" + Environment.NewLine, GridHost.Validate(grid, out valid));
            Assert.False(valid);

            settings.Name = "Servis";
            settings.Code = "S1";
            // A null text means no message box came up at all.
            Assert.Null(GridHost.Validate(grid, out valid));
            Assert.True(valid);
        }

        [Fact]
        public void ValidateSettingsNamesEmptyRequiredKeysOfCustomSettings()
        {
            // Only Name is empty among the required keys; Port's 80 is kept.
            var values = new Dictionary<string, object> { { "Port", 80 }, { "Name", null }, { "ConnectionString", null }, { "Trace", null } };
            var grid = GridHost.Show(GridHost.Custom(typeof(ServiceSettings), values));
            bool valid;

            Assert.Equal("Ad zorunludur" + Environment.NewLine, GridHost.Validate(grid, out valid));
            Assert.False(valid);

            // Changing the dictionary after Show is seen by the next validation, since the grid
            // works on the same dictionary.
            values["Name"] = "svc";
            Assert.Null(GridHost.Validate(grid, out valid));
            Assert.True(valid);
        }
    }
}
