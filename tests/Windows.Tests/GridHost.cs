using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Dorlevel.Common.Windows.Settings;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Windows.Tests
{
    /// <summary>
    /// Shows settings in the settings grid (UcSettings) as a host program does, opens a row's editor as
    /// the grid's "..." button does, and answers the modal windows that come up.
    /// </summary>
    internal static class GridHost
    {
        private static readonly HashSet<Type> Registered = new HashSet<Type>();

        public static UcSettings Show(object settings)
        {
            var type = settings.GetType();
            if (Registered.Add(type))
                TypeDescriptor.AddProvider(new SettingsTypeDescriptionProvider(TypeDescriptor.GetProvider(type)), type);
            return new UcSettings { SettingsObject = settings };
        }

        /// <summary>The rows the grid shows, by their shown name.</summary>
        public static Dictionary<string, GridItem> Rows(UcSettings settings)
        {
            var item = ((PropertyGrid)settings.Controls[0]).SelectedGridItem;
            while (item.Parent != null)
                item = item.Parent;
            return item.GridItems.Cast<GridItem>().SelectMany(c => c.GridItems.Cast<GridItem>()).ToDictionary(r => r.Label);
        }

        /// <summary>A CustomSettings over the given values, with the "Metadata" that NJsonSettingSerializer writes for the type.</summary>
        public static CustomSettings Custom(Type settingsType, Dictionary<string, object> values)
        {
            var serializer = new Dorlevel.Framework.Settings.NJsonSettingSerializer(settingsType);
            serializer.Serialize(Activator.CreateInstance(settingsType));
            values["Metadata"] = JObject.Parse(serializer.JsonData)["Metadata"].ToString();
            return new CustomSettings(values);
        }

        public static object Edit(GridItem row, Func<Form, bool> isDialog, Action<Form> answer)
        {
            var context = (ITypeDescriptorContext)row;
            var editor = (UITypeEditor)row.PropertyDescriptor.GetEditor(typeof(UITypeEditor));
            var value = Answer(isDialog, answer, () => editor.EditValue(context, new EditorService(), row.Value));
            row.PropertyDescriptor.SetValue(context.Instance, value);
            return value;
        }

        /// <summary>ValidateSettings' answer, and the text of the message box it showed (null when none).</summary>
        public static string Validate(UcSettings settings, out bool valid)
        {
            string text = null;
            valid = Answer(f => f.Text == "Hata", f =>
            {
                text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                f.Close();
            }, settings.ValidateSettings);
            return text;
        }

        public static T Control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Runs show, which opens a modal window, and hands that window to answer once it is up.</summary>
        private static T Answer<T>(Func<Form, bool> isDialog, Action<Form> answer, Func<T> show)
        {
            Exception error = null;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && isDialog(f));
                    if (form == null)
                        return;
                    timer.Stop();
                    try { answer(form); }
                    catch (Exception ex) { error = ex; form.Close(); }
                };
                timer.Start();
                var result = show();
                if (error != null)
                    throw new Exception("answering the dialog failed", error);
                return result;
            }
        }

        private class EditorService : IServiceProvider, IWindowsFormsEditorService
        {
            public object GetService(Type serviceType) { return serviceType == typeof(IWindowsFormsEditorService) ? this : null; }
            public void CloseDropDown() { }
            public void DropDownControl(Control control) { }
            public DialogResult ShowDialog(Form dialog) { return dialog.ShowDialog(); }
        }
    }
}
