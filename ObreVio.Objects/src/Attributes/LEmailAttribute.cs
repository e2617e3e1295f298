/*
 * Validation attribute that accepts a value when the framework's EmailAddressAttribute does, and
 * takes its error message from a resource file chosen by the current thread culture.
 */
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Resources;
using System.Threading;
using System.Reflection;
using ObreVio.Resources.Resources;

namespace ObreVio.Objects.Attributes
{
    public class LEmailAttribute : ValidationAttribute
    {
        public LEmailAttribute() : base()
        {
            // The message is resolved once, here in the constructor, so the culture in force at
            // construction decides its language, not the culture at validation time.
            this.ErrorMessage = this.GetMessageFromResource("EmailFormatNotValid");
        }

        public override bool IsValid(object value)
        {
            bool success = new EmailAddressAttribute().IsValid(value);
            return success;
        }

        private string GetMessageFromResource(string resourceKey)
        {
            // Only tr-TR and en-US match, by exact name; any other culture, such as en-GB, gets
            // the key EmailFormatNotValid itself as the message.
            if (Thread.CurrentThread.CurrentCulture.Name == "tr-TR")
            {
                return new ResourceManager($"ObreVio.Resources.Resources.CommonResource_tr", typeof(CommonResource_tr).Assembly).GetString(resourceKey);
            }
            else if (Thread.CurrentThread.CurrentCulture.Name == "en-US")
            {
                return new ResourceManager($"ObreVio.Resources.Resources.CommonResource_en", typeof(CommonResource_en).Assembly).GetString(resourceKey);
            }
            return resourceKey;
        }
    }
}
