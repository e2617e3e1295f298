/*
 * Carries only an email address, tagged with the LEmail attribute.
 */
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain;

namespace ObreVio.Objects.UI
{
    public class ForgotPasswordDTO : IHRDTO
    {
        [LEmail]
        public string EmailAddress { get; set; }
    }
}
