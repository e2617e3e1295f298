using KVKK.Objects.Attributes;
using KVKK.Objects.Common;
using KVKK.Objects.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace KVKK.Lib.Helpers
{
    public static class EnumHelper
    {
        /// <summary>
        /// The members of T in value order as drop-down items (Value = member name, Text = its
        /// Description), leaving out members marked IgnoreForSelectList.
        /// </summary>
        public static IList<SelectListItemDTO> GetEnumSelectList<T>() where T : struct
        {
            return typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(field => field.GetCustomAttribute<IgnoreForSelectListAttribute>() == null)
                .Select(field => (Enum)field.GetValue(null))
                .OrderBy(value => value)
                .Select(value => new SelectListItemDTO(value.ToString(), value.GetDescription()))
                .ToList();
        }
    }
}
