using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Threading;

namespace Dorlevel.Framework.Resource
{
    /// <summary>
    /// Turns a resource key (a Lang* constant or an enum value) into the text of the current
    /// language. The parts register their ResourceManagers with NLanguageResourceManager; a key
    /// that no manager holds comes back as it is.
    /// </summary>
    public static class NLanguageResource
    {
        public static string Translate(this object key)
        {
            if (key == null) return string.Empty;
            var culture = NLanguageResourceManager.GetLanguageContext().CurrentCulture;
            var e = key as Enum;
            if (e != null)
            {
                return NLanguageResourceManager.Find(e.GetType().Name + "_" + e, culture)
                       ?? NLanguageResourceManager.Find(e.ToString(), culture)
                       ?? e.ToString();
            }
            var text = key.ToString();
            return NLanguageResourceManager.Find(text, culture) ?? text;
        }
    }

    /// <summary>The language of the current thread (or the process default).</summary>
    public class NLanguageContext
    {
        private static CultureInfo _default;
        [ThreadStatic] private static CultureInfo _current;

        public CultureInfo CurrentCulture
        {
            get { return _current ?? _default ?? Thread.CurrentThread.CurrentUICulture; }
        }

        /// <summary>language: a culture name ("tr-TR"), a CultureInfo, or an enum whose name or description is a culture name.</summary>
        public void SetCurrentLanguage(object language)
        {
            var culture = ToCulture(language);
            if (culture == null) return;
            _current = culture;
            _default = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }

        private static CultureInfo ToCulture(object language)
        {
            var ci = language as CultureInfo;
            if (ci != null) return ci;
            if (language == null) return null;
            var name = language.ToString().Replace('_', '-');
            try { return CultureInfo.GetCultureInfo(name); }
            catch (CultureNotFoundException) { }
            if (language is Enum && name.Length >= 2)
            {
                try { return CultureInfo.GetCultureInfo(name.Substring(0, 2).ToLowerInvariant()); }
                catch (CultureNotFoundException) { }
            }
            return null;
        }
    }

    public static class NLanguageResourceManager
    {
        private static readonly List<ResourceManager> Managers = new List<ResourceManager>();
        private static readonly NLanguageContext Context = new NLanguageContext();

        public static NLanguageContext GetLanguageContext()
        {
            return Context;
        }

        public static void Register(ResourceManager manager)
        {
            lock (Managers)
            {
                if (!Managers.Contains(manager)) Managers.Add(manager);
            }
        }

        internal static string Find(string key, CultureInfo culture)
        {
            lock (Managers)
            {
                foreach (var m in Managers)
                {
                    try
                    {
                        var s = m.GetString(key, culture);
                        if (s != null) return s;
                    }
                    catch (MissingManifestResourceException) { }
                }
            }
            return null;
        }
    }
}
