using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace Dorlevel.HR.Lib.Customization
{
    /// <summary>
    /// Which fields the installation's customization makes required. A field is named
    /// "Namespace.Type.Property"; the list comes from the app setting CustomizationRequiredFields
    /// (comma separated) and can be changed with SetRequired.
    /// </summary>
    public static class CustomizationValidatorHelper
    {
        private static readonly HashSet<string> Required = new HashSet<string>(
            (ConfigurationManager.AppSettings["CustomizationRequiredFields"] ?? string.Empty)
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()),
            StringComparer.Ordinal);

        public static bool IsRequired(string field)
        {
            lock (Required)
                return Required.Contains(field);
        }

        public static void SetRequired(string field, bool required)
        {
            lock (Required)
            {
                if (required) Required.Add(field);
                else Required.Remove(field);
            }
        }
    }
}
