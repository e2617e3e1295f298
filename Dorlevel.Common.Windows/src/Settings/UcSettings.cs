/*
 * Wraps a PropertyGrid in a user control. SettingsObject, ToolbarVisible and PropertySort pass
 * straight through to the grid. ValidateSettings checks every setting marked Required and reports
 * the missing ones together in one error message box, returning false so the caller can stop. The
 * constructor also reaches into the grid's help pane by reflection to mark it as user sized.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using Dorlevel.Framework.Settings;
using Dorlevel.Common.Windows.Settings;
using Dorlevel.Framework.Utils.Extensions;

namespace Dorlevel.Common.Windows.Settings
{
    public partial class UcSettings : UserControl
    {
        /// <summary>
        /// The method name that IsFormClosing searches for on the call stack.
        /// </summary>
        private const string Wmclose = "WmClose";

        public UcSettings()
        {
            InitializeComponent();
            MakePropertyGridUserSized();

        }
        /// <summary>
        /// Hidden from the designer's property window because it holds the runtime object the grid
        /// edits.
        /// </summary>
        [Browsable(false)]
        public object SettingsObject
        {
            get
            {
                return pgSettings.SelectedObject;
            }
            set
            {
                pgSettings.SelectedObject = value;
            }
        }

        [DefaultValue(true)]
        public bool ToolbarVisible
        {
            get
            {
                return pgSettings.ToolbarVisible;
            }
            set
            {
                pgSettings.ToolbarVisible = value;
            }
        }


        [DefaultValue(PropertySort.CategorizedAlphabetical)]
        public PropertySort PropertySort
        {
            get
            {
                return pgSettings.PropertySort;
            }
            set
            {
                pgSettings.PropertySort = value;
            }
        }

        /// <summary>
        /// True when any frame on the current call stack belongs to a method named WmClose; a stack
        /// with no frames gives false.
        /// </summary>
        private bool IsFormClosing()
        {
            StackTrace st = new StackTrace();
            StackFrame[] frames = st.GetFrames();
            return frames != null 
                    && frames.Any(sf => sf.GetMethod().Name == Wmclose);

        }

        public bool ValidateSettings()
        {
            var sb = new System.Text.StringBuilder();

            // CustomSettings are checked key by key through the instance's own attributes and
            // indexer, because their fields never enter the per-type cache.
            if (SettingsObject is CustomSettings)
            {
                var cs = (CustomSettings)SettingsObject;
                foreach (var key in cs.SettingKeys)
                {
                    var settingAttribute = cs.SettingAttribute(key);
                    if (settingAttribute.Required && cs[key].NotAssigned())
                    {
                        sb.Append(settingAttribute.DisplayName + " zorunludur").Append(Environment.NewLine);
                    }
                }
            }
            else
            {
                // Other objects are checked against the descriptors that SettingsTypeDescriptor
                // cached for their type, whose attributes include the copied NSettingAttribute;
                // descriptors without one are skipped.
                var descriptors = SettingsMetadataCache.GetPropertiesForType(SettingsObject.GetType());
                foreach (PropertyDescriptor descriptor in descriptors)
                {
                    var attr = descriptor.Attributes[typeof(NSettingAttribute)];
                    if (attr == null)
                        continue;
                    var settingAttribute = (NSettingAttribute)attr;

                    if (settingAttribute.Required && descriptor.GetValue(pgSettings.SelectedObject).NotAssigned())
                    {
                        sb.Append(settingAttribute.DisplayName + " zorunludur").Append(Environment.NewLine);
                    }
                }
            }

            // All missing settings appear one per line in a single message, and any line at all
            // means failure.
            if (sb.Length > 0)
            {
                MessageBox.Show(sb.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Finds the grid's child control whose type is named DocComment and sets the non-public
        /// userSized field on its base type to true. If the type or field is absent nothing
        /// changes, and any exception is swallowed so construction still succeeds.
        /// </summary>
        private void MakePropertyGridUserSized()
        {
            try
            {
                PropertyInfo pInfo = pgSettings.GetType().GetProperty("Controls");
                Control.ControlCollection ctrlColl = (Control.ControlCollection)pInfo.GetValue(pgSettings, null);

                foreach (Control ctr in ctrlColl)
                {
                    Type ctrType = ctr.GetType();
                    string ctrTypeName = ctrType.Name;
                    if (ctrTypeName == "DocComment")
                    {
                        if (ctrType.BaseType != null)
                        {
                            FieldInfo fInfo = ctrType.BaseType.GetField("userSized", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                            if (fInfo != null) fInfo.SetValue(ctr, true);
                        }
                    }
                }
            }
            catch { }

        }


    }
}
