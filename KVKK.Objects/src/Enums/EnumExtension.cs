/*
 * Extension methods that read attributes from enum members through reflection. Each member is
 * looked up by the name that ToString gives.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace KVKK.Objects.Enums
{
    public static class EnumExtension
    {

        /// <summary>
        /// Enum içindeki attribute açıklamalarını instance olarak gönderir.
        /// </summary>
        public static string GetDescription(this Enum GenericEnum)
        {
            // A value with no named member, e.g. (EmployeeActiveStatusEnum)7, has a ToString of
            // "7" and gives an empty member array, so the method falls back to returning "7".
            var memberInfo = GenericEnum.GetType().GetMember(GenericEnum.ToString());

            if (memberInfo != null && memberInfo.Length > 0)
            {
                dynamic attributeValue = memberInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                if ((attributeValue != null) && (attributeValue.Length > 0))
                    return ((DescriptionAttribute)attributeValue[0]).Description;
            }

            // Reached when the member has no DescriptionAttribute. For example,
            // LookupSenderTypeEnum.Anonymization returns "Anonymization".
            return GenericEnum.ToString();
        }

        /// <summary>
        /// Returns the first attribute of type T on the member, or null when the value has no named
        /// member or no such attribute. For example, ProductTypeEnum.BP yields null for
        /// IgnoreForSelectListAttribute.
        /// </summary>
        public static T GetAttribute<T>(this Enum genericEnum) where T : Attribute
        {
            var memberInfo = genericEnum.GetType().GetMember(genericEnum.ToString()).FirstOrDefault();
            if (memberInfo != null)
            {
                dynamic attribute = memberInfo.GetCustomAttributes(typeof(T), false);
                return (attribute.Length == 0) ? null : attribute[0] as T;
            }

            return null;
        }

    }
}
