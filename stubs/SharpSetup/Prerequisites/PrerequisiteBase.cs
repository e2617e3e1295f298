// Stand-in for SharpSetup's prerequisite plug-in base (SharpSetup is not served by any registry).
// Written from the calls of the prerequisite parts 007, 012, 018, 020, 028, 031 and 033.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace SharpSetup.Prerequisites.Base
{
    /// <summary>A check that the setup runs before installing: it reports a status and has nothing to install itself.</summary>
    public abstract class PrerequisiteBase
    {
        [XmlIgnore, Browsable(false)]
        public PrerequisiteConfiguration Configuration { get; set; }

        public abstract void Prepare();
        public abstract void Download();
        public abstract void Install();
        public abstract string Name { get; }
        public abstract PrerequisiteStatus Status { get; }

        /// <summary>A fresh dictionary on every read: the plug-ins add their own defaults to it.</summary>
        [XmlIgnore, Browsable(false)]
        public virtual IDictionary<string, string> TranslatableStrings
        {
            get { return new Dictionary<string, string>(); }
        }
    }

    /// <summary>One configured prerequisite: its name, where the setup archive is built, and its translations.</summary>
    public class PrerequisiteConfiguration
    {
        private readonly PrerequisiteBase _prerequisite;

        public PrerequisiteConfiguration(string name, PrerequisiteBase prerequisite, PrerequisiteContext context)
        {
            Name = name;
            Context = context;
            _prerequisite = prerequisite;
            prerequisite.Configuration = this;
        }

        public string Name { get; private set; }
        public PrerequisiteContext Context { get; private set; }

        /// <summary>Translated texts of the setup's language; keys missing here fall back to the plug-in's defaults.</summary>
        public IDictionary<string, string> Translations { get; } = new Dictionary<string, string>();

        /// <summary>The plug-in's settings as its XmlRoot names them (the .sspf file).</summary>
        public XmlDocument Xml
        {
            get
            {
                var doc = new XmlDocument();
                using (var writer = new StringWriter(CultureInfo.InvariantCulture))
                {
                    new XmlSerializer(_prerequisite.GetType()).Serialize(writer, _prerequisite);
                    doc.LoadXml(writer.ToString());
                }
                return doc;
            }
        }

        /// <summary>The translation, else the plug-in's default text, else the key itself.</summary>
        public string GetTranslationOrDefault(string key)
        {
            string text;
            if (Translations.TryGetValue(key, out text))
                return text;
            return _prerequisite.TranslatableStrings.TryGetValue(key, out text) ? text : key;
        }
    }

    public class PrerequisiteContext
    {
        public string ArchiveDirectory { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PrerequisiteIdAttribute : Attribute
    {
        public PrerequisiteIdAttribute(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; private set; }
        public string Name { get; private set; }
    }

    public class PrerequisiteStatus
    {
        public PrerequisiteStatusType Type { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// A check either passes or not; the plug-ins name the two outcomes in several ways, so each
    /// name is an alias of one of the two values. 0 is a status that no check has set.
    /// </summary>
    public enum PrerequisiteStatusType
    {
        Installed = 1,
        Required = 2,
        Success = Installed,
        Unsuccessful = Required,
        AlreadyInstalled = Installed,
        RequiredMissing = Required,
        Ready = Installed,
        Error = Required,
        CheckSuccess = Installed,
        CheckFailed = Required,
        PreconditionMet = Installed,
        NotInstalled = Required,
        Ok = Installed,
        PreprequisiteNotInstalled = Required
    }

    /// <summary>Shows and reads an enum by the text of its members' Description attributes.</summary>
    public class DescriptionAttributeEnumTypeConverter<T> : EnumConverter where T : struct
    {
        public DescriptionAttributeEnumTypeConverter() : base(typeof(T))
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is T)
            {
                var field = typeof(T).GetField(value.ToString());
                var description = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
                if (description != null)
                    return description.Description;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = value as string;
            if (text != null)
            {
                foreach (var field in typeof(T).GetFields())
                {
                    var description = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
                    if (description != null && description.Description == text)
                        return field.GetValue(null);
                }
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
