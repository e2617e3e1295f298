/*
 * Holds regular-expression patterns shared by the validators; CvCommunicationDTOValidator uses
 * PhoneNumber.
 */
namespace HR.Validator
{
    internal class RegexConstants
    {
        /// <summary>
        /// For example, "+90 555 123 45 67" and "05551234567" both match: an optional plus-prefix,
        /// an optional 0, a three-digit group, then 3, 2 and 2 digits.
        /// </summary>
        public const string PhoneNumber = @"^((\+\d{2})|(\+\d)|(\+\d{3})|(\+\d{4}))*\s*-{0,1}0{0,1}((\(\d{3}\)\s*)|(\d{3}\s*))-{0,1}\d{3}(-{0,1}|\s{0,1})\d{2}(-{0,1}|\s{0,1})\d{2}$";
        public const string InternalPhoneNumber = @"^\d{0,4}$";
    }
}
