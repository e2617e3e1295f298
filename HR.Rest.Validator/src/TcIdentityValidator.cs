using FluentValidation.Validators;
using System;
using System.Text.RegularExpressions;

namespace HR.Rest.Validator
{
    /// <summary>
    /// Yeni eklendi
    /// TCKN kontrolü için eklendi
    /// </summary>
    /// <typeparam name="T"></typeparam>
    class TcIdentityValidator<T> : PropertyValidator
    {
        public TcIdentityValidator() : base("The value provided is not a valid TC identity number") { }

        /// <summary>
        /// Null passes; non-strings fail; strings go through format and check-digit rules.
        /// </summary>
        protected override bool IsValid(PropertyValidatorContext context)
        {
            // Sorunu loglamıyoruz, doğrulama süreci olarak düşünülmeli.
            if (context.PropertyValue == null)
            {
                return true;
            }

            if ((context.PropertyValue is string) == false)
            {
                return false;
            }

            return ValidateTcIdentity((string)context.PropertyValue);
        }



        /// <summary>
        /// TCKN numarasının valide edilmesi
        /// Yeni Eklendi
        /// </summary>
        /// <param name="identityNo"></param>
        /// <returns>Geçerli ise true diğer tüm durumlarda false</returns>
        private static bool ValidateTcIdentity(string identityNo)
        {
            //Regex tabanlı Sayı, Boşluk olup olmadığının kontrolü
            Regex rgx = new Regex("^[1-9][0-9]{10}$");
            // Exactly eleven ASCII digits; spaces, signs or other lengths fail before any
            // arithmetic.
            if (!rgx.IsMatch(identityNo))
            {
                return false;
            }
            //Format kontrolünden geçtiyse Formülasyonu başlamalıyız.
            //Tc Kimlik no kuralları => TCKN;abcdefghij(k) olsun
            //➢ 11. Hane: İlk 10 rakamın toplamının Mod10 değeri = 11. Hane (k)
            //➢ 10. Hane: (a+c+e+g+i).7+(b+d+f+h).9 ifadesinin sonucunun Mod10 değeri = 10. Hane (j)
            //➢ 11. Hane: (a+c+e+g+i).8 ifadesinin sonucunun Mod10 değeri = 11. Hane (k)

            int first = Convert.ToInt32((identityNo.Substring(0, 1)));
            // Digits are read by position; indexes 0..10 are the first through eleventh digit.
            int third = Convert.ToInt32((identityNo.Substring(2, 1)));
            int fifth = Convert.ToInt32((identityNo.Substring(4, 1)));
            int Seventh = Convert.ToInt32((identityNo.Substring(6, 1)));
            int ninth = Convert.ToInt32((identityNo.Substring(8, 1)));
            int second = Convert.ToInt32((identityNo.Substring(1, 1)));
            int fourth = Convert.ToInt32((identityNo.Substring(3, 1)));
            int sixth = Convert.ToInt32((identityNo.Substring(5, 1)));
            int eight = Convert.ToInt32((identityNo.Substring(7, 1)));
            int tenth = Convert.ToInt32((identityNo.Substring(9, 1)));
            int eleventh = Convert.ToInt32((identityNo.Substring(10, 1)));

            // ➢ 11. Hane: İlk 10 rakamın toplamının Mod10 değeri = k
            if ((first + third + fifth + Seventh + ninth + second + fourth + sixth + eight + tenth) % 10 != eleventh)
            {
                return false;
            }

            // ➢ 10. Hane: (a+c+e+g+i).7+(b+d+f+h).9 ifadesinin sonucunun Mod10 değeri = 10. Hane (j)
            if ((((first + third + fifth + Seventh + ninth) * 7) + ((second + fourth + sixth + eight) * 9)) % 10 != tenth)
            {
                return false;
            }
            //➢ 11. Hane: (a+c+e+g+i).8 ifadesinin sonucunun Mod10 değeri = 11. Hane (k)
            if (((first + third + fifth + ninth + Seventh) * 8 % 10) != eleventh)
            {
                return false;
            }
            return true;
        }
    }
}
