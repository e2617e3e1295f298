/*
 * Defines two property validators used through ValidatorExtensions: one accepts strings that
 * DateTime can parse, the other accepts eleven-digit TC identity numbers whose check digits agree.
 * Both treat null as valid, which leaves presence to rules such as NotNull, and both fail any
 * non-string value.
 */
using FluentValidation;
using FluentValidation.Validators;
using System;
using System.Text.RegularExpressions;

namespace HR.Validator
{
    internal class StringDateTimeValidator<T> : PropertyValidator
    {
        public StringDateTimeValidator()
            : base("The value provided is not a valid date")
        {
        }

        protected override bool IsValid(PropertyValidatorContext context)
        {
            if (context.PropertyValue == null)
            {
                return true;
            }

            if (!(context.PropertyValue is string))
            {
                return false;
            }

            DateTime returnValue;
            // TryParse uses the current culture, so the same text can pass on one machine and fail
            // on another; text such as "abc" always fails.
            return DateTime.TryParse((string)context.PropertyValue, out returnValue);
        }
    }

    internal class TcIdentityValidator<T> : PropertyValidator
    {
        public TcIdentityValidator()
            : base("The value provided is not a valid TC identity number")
        {
        }

        protected override bool IsValid(PropertyValidatorContext context)
        {
            if (context.PropertyValue == null)
            {
                return true;
            }

            if (!(context.PropertyValue is string))
            {
                return false;
            }

            return ValidateTcIdentity((string)context.PropertyValue);
        }

        private static bool ValidateTcIdentity(string identityNo)
        {
            // Only eleven ASCII digits, the first not zero, get past this point, so each Substring and
            // Convert below covers one digit and cannot throw.
            Regex p = new Regex(@"^[1-9][0-9]{10}$");
            if (!p.IsMatch(identityNo)) return false;

            // tek1 to tek5 hold the digits at positions 1, 3, 5, 7 and 9, cift1 to cift5 hold
            // those at 2, 4, 6, 8 and 10, and kontrol9 holds the eleventh digit.
            int tek1 = Convert.ToInt32(identityNo.Substring(0, 1));
            int cift1 = Convert.ToInt32(identityNo.Substring(1, 1));
            int tek2 = Convert.ToInt32(identityNo.Substring(2, 1));
            int cift2 = Convert.ToInt32(identityNo.Substring(3, 1));
            int tek3 = Convert.ToInt32(identityNo.Substring(4, 1));
            int cift3 = Convert.ToInt32(identityNo.Substring(5, 1));
            int tek4 = Convert.ToInt32(identityNo.Substring(6, 1));
            int cift4 = Convert.ToInt32(identityNo.Substring(7, 1));
            int tek5 = Convert.ToInt32(identityNo.Substring(8, 1));
            int cift5 = Convert.ToInt32(identityNo.Substring(9, 1));
            int kontrol9 = Convert.ToInt32(identityNo.Substring(10, 1));
            int ilktoplam = tek1 + tek2 + tek3 + tek4 + tek5 + cift1 + cift2 + cift3 + cift4 + cift5;
            // The sum of the first ten digits must end in the eleventh digit; for "12345678901"
            // the sum is 45, and since 5 is not 1 the number fails here.
            if (ilktoplam % 10 != kontrol9) return false;

            // Multiplying the sum of digits 2, 4, 6 and 8 by 9 equals subtracting it modulo 10
            // while keeping the result non-negative, and the tenth digit must equal this value.
            int kontrol10 = ((((tek1 + tek2 + tek3 + tek4 + tek5) * 7) + ((cift1 + cift2 + cift3 + cift4) * 9)) % 10);
            if (kontrol10 != cift5) return false;
            // The eleventh digit must also equal eight times the odd-position sum, modulo 10.
            int kontrol11 = ((((tek1 + tek2 + tek3 + tek4 + tek5) * 8)) % 10);
            if (kontrol11 != kontrol9) return false;
            return true;
        }
    }
}
