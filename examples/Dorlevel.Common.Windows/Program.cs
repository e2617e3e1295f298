/*
 * Shows settings objects in a property-grid editor, one object per tab. It first gives
 * SsoAppSettings and CustomSettings their own type description. It then builds a CustomSettings
 * from ServiceSettings by serializing a default instance and turning each JSON value back into the
 * type its Metadata entry names. The two buttons act on whichever tab is selected, through a
 * lookup that finds that tab's grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Dorlevel.Common.Windows.Settings;
using Dorlevel.Framework.AJM.Settings;
using Dorlevel.Framework.Settings;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SettingsEditorExample
{
    /// <summary>
    /// Opens the settings grid (UcSettings) on the framework's SsoAppSettings and, on a second tab, on a
    /// CustomSettings dictionary made from what NJsonSettingSerializer writes for ServiceSettings (values
    /// plus "Metadata"). Each row opens its editor; "Doğrula" names the empty required fields and "Kaydet"
    /// prints the shown object as JSON.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // The new provider is given the type's current provider as its parent and is
            // registered before any grid exists, so every grid created later sees its descriptors.
            foreach (var type in new[] { typeof(SsoAppSettings), typeof(CustomSettings) })
                TypeDescriptor.AddProvider(new SettingsTypeDescriptionProvider(TypeDescriptor.GetProvider(type)), type);

            var serializer = new NJsonSettingSerializer(typeof(ServiceSettings));
            serializer.Serialize(new ServiceSettings());
            // Serialize puts its result in JsonData instead of returning it, so JsonData can only
            // be read after the call above.
            var json = JObject.Parse(serializer.JsonData);
            var metadata = (JObject)json["Metadata"];
            // Every property except "Metadata" must have a Metadata entry with a PropertyType.
            // Without one, the indexer returns null and this lambda throws. Metadata itself is
            // kept as its JSON text, and each other value is converted to the named type. For
            // example, Port's JSON number becomes an int when its PropertyType names int.
            var values = json.Properties().ToDictionary(p => p.Name, p => p.Name == "Metadata" ? p.Value.ToString()
                : p.Value.ToObject(metadata[p.Name]["PropertyType"].ToObject<Type>()));

            var tabs = new TabControl { Dock = DockStyle.Fill };
            // TraceSettings is given a fresh NTraceSettings so that its row starts with an object
            // to edit. Each tab is titled with the runtime type name of its object.
            foreach (var settings in new object[] { new SsoAppSettings { TraceSettings = new NTraceSettings() }, new CustomSettings(values) })
            {
                var page = new TabPage(settings.GetType().Name);
                page.Controls.Add(new UcSettings { Dock = DockStyle.Fill, SettingsObject = settings });
                tabs.TabPages.Add(page);
            }
            // Index 0 works because each page holds only the one UcSettings added below.
            Func<UcSettings> current = () => (UcSettings)tabs.SelectedTab.Controls[0];
            var validate = new Button { Text = "Doğrula", Dock = DockStyle.Right };
            validate.Click += (s, e) => current().ValidateSettings();
            var save = new Button { Text = "Kaydet", Dock = DockStyle.Right };
            save.Click += (s, e) =>
            {
                var shown = current().SettingsObject;
                var custom = shown as CustomSettings;
                // A CustomSettings is written out as a plain key-to-value dictionary built from
                // SettingKeys and its indexer. Any other object is serialized as it is.
                Console.WriteLine(JsonConvert.SerializeObject(custom == null ? shown : custom.SettingKeys.ToDictionary(k => k, k => custom[k]), Formatting.Indented));
            };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.AddRange(new Control[] { validate, save });

            var form = new Form { Text = "Ayarlar", Width = 520, Height = 640 };
            // The Fill tab control is added before the bottom panel. That way the panel takes its
            // strip first, and the tabs fill only the space left above it.
            form.Controls.Add(tabs);
            form.Controls.Add(buttons);
            // Blocks until the form is closed.
            Application.Run(form);
        }
    }

    /// <summary>A service's settings with one row for each editor of the grid.</summary>
    public class ServiceSettings : NSettingsBase
    {
        [NSetting(NSettingType.Text, Category = "Servis", DisplayName = "Servis adı", Required = true)]
        public string ServiceName { get; set; }
        [NSetting(NSettingType.Text, Category = "Servis", DisplayName = "Port", DefaultValue = 8080)]
        public int Port { get; set; }
        /// <summary>
        /// Starts with two entries, so the string-array editor opens with rows already in it.
        /// </summary>
        [NSetting(NSettingType.StringArray, Category = "Servis", DisplayName = "Sunucular")]
        public string[] Hosts { get; set; } = { "localhost", "127.0.0.1" };
        [NSetting(NSettingType.Password, Category = "Servis", DisplayName = "Şifre")]
        public string Password { get; set; }

        [NSetting(NSettingType.DataBaseType, Category = "Veritabanı", DisplayName = "Veritabanı tipi")]
        public NSettingDbType DbType { get; set; }
        /// <summary>
        /// Stays out of the grid because Visible is false. The required field the user edits is the
        /// one below it.
        /// </summary>
        [NSetting(NSettingType.HiddenConnectionString, Category = "Veritabanı", DisplayName = "Bağlantı", Visible = false)]
        public string ConnectionString { get; set; }
        [NSetting(NSettingType.ConnectionString, Category = "Veritabanı", DisplayName = "Bağlantı adresi", Required = true)]
        public string DisplayConnectionString { get; set; }

        [NSetting(NSettingType.FileSelect, Category = "Dosyalar", DisplayName = "Lisans dosyası")]
        public string LicenseFile { get; set; }
        [NSetting(NSettingType.FolderSelect, Category = "Dosyalar", DisplayName = "Arşiv klasörü")]
        public string ArchiveFolder { get; set; }

        [NSetting(NSettingType.AjmTraceSetting, Category = "İzleme", DisplayName = "İş yöneticisi izleme")]
        public NAjmTraceSettings JobTrace { get; set; } = new NAjmTraceSettings();
        [NSetting(NSettingType.DocumentSetting, Category = "Doküman", DisplayName = "Doküman ayarları")]
        public NDocumentSettings Documents { get; set; } = new NDocumentSettings { FileMaxSize = 10, FileType = "9,17" };
        [NSetting(NSettingType.Text, Category = "Doküman", DisplayName = "Doküman servisi açık")]
        public bool DocumentsEnabled { get; set; }
    }
}
