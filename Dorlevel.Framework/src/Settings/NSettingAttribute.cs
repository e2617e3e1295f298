using System;

namespace Dorlevel.Framework.Settings
{
    /// <summary>How the settings editor shows and edits a setting.</summary>
    public enum NSettingType
    {
        Text,
        MultiText,
        Hidden,
        Password,
        ConnectionString,
        HiddenConnectionString,
        MsSqlConnectionString,
        OracleConnectionString,
        DataBaseType,
        FileSelect,
        FolderSelect,
        StringArray,
        TraceSetting,
        AjmTraceSetting,
        DocumentSetting,
        CustomControl
    }

    public enum NSettingDbType
    {
        Sql,
        Oracle
    }

    /// <summary>Marks a property of a settings class as an editable setting.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NSettingAttribute : Attribute
    {
        public NSettingAttribute()
        {
            Visible = true;
        }

        public NSettingAttribute(NSettingType type) : this()
        {
            Type = type;
        }

        public NSettingType Type { get; set; }
        public string Category { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public object DefaultValue { get; set; }
        public bool Required { get; set; }
        public bool Visible { get; set; }
        public bool Readonly { get; set; }
    }

    /// <summary>The "Metadata" entry that a serialized settings object keeps for each property.</summary>
    public class NSettingJsonMetadata
    {
        public NSettingAttribute SettingAttribute { get; set; }
        public Type PropertyType { get; set; }
    }
}
