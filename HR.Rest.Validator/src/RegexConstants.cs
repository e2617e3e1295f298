namespace HR.Rest.Validator
{
    /// <summary>
    /// Phone patterns kept as constants so rules can reference them; the internal number allows
    /// empty up to four digits.
    /// </summary>
    class RegexConstants
    {
        /// <summary>
        /// Telefon doğrulaması için düzenli ifade
        /// </summary>
        public const string PhoneNumber = @"^((\+\d{2})|(\+\d)|(\+\d{3})|(\+\d{4}))*\s*-{0,1}0{0,1}((\(\d{3}\)\s*)|(\d{3}\s*))-{0,1}\d{3}(-{0,1}|\s{0,1})\d{2}(-{0,1}|\s{0,1})\d{2}$";

        /// <summary>
        /// Dahili Telefon doğrulaması için düzenli ifade
        /// Maksimum 4 hane sayı
        /// </summary>
        public const string InternalPhoneNumber = @"^\d{0,4}$";//123456 isErrorr
    }
}
