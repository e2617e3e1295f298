/*
 * Checks the TcIdentity and StringDateTime rule extensions through a small validator for a Person.
 * Both properties are typed object, so non-string values can be passed in. Each helper sets only
 * one property and leaves the other null, and null passes both rules, so the set property alone
 * decides IsValid.
 */
using FluentValidation;
using HR.Rest.Validator;
using Xunit;

namespace HRRest.Tests
{
    public class ValidatorRulesTests
    {
        private class Person
        {
            public object IdentityNo { get; set; }
            public object BirthDate { get; set; }
        }

        private class PersonValidator : AbstractValidator<Person>
        {
            public PersonValidator()
            {
                RuleFor(x => x.IdentityNo).TcIdentity();
                RuleFor(x => x.BirthDate).StringDateTime();
            }
        }

        private static bool IdentityValid(object value) =>
            new PersonValidator().Validate(new Person { IdentityNo = value }).IsValid;

        private static bool DateValid(object value) =>
            new PersonValidator().Validate(new Person { BirthDate = value }).IsValid;

        /// <summary>
        /// In 10000000146 the first ten digits sum to 6, which is the eleventh digit. The odd-place
        /// digits 1,0,0,0,1 sum to 2 and the even-place ones to 0, and (2·7 + 0·9) mod 10 = 4 is
        /// the tenth digit.
        /// </summary>
        [Theory]
        [InlineData("10000000146", true)]
        [InlineData(null, true)]
        [InlineData("10000000147", false)]  // eleventh digit is not the sum of the first ten mod 10
        [InlineData("01000000146", false)]  // digit sum holds, the 7/9 weighted tenth digit does not
        [InlineData("1000000014a", false)]
        [InlineData("00000000000", false)]  // a first digit of 0
        public void TcIdentity_checks_format_and_check_digits(string value, bool valid)
        {
            Assert.Equal(valid, IdentityValid(value));
        }

        [Fact]
        public void TcIdentity_refuses_a_number_that_is_not_a_string()
        {
            // The same digits as a long fail, so the rule accepts only a string value.
            Assert.False(IdentityValid(10000000146L));
        }

        [Theory]
        [InlineData("2020-02-29", true)]
        [InlineData(null, true)]
        [InlineData("2021-02-29", false)]
        [InlineData("not a date", false)]
        public void StringDateTime_accepts_only_parseable_strings(string value, bool valid)
        {
            Assert.Equal(valid, DateValid(value));
        }

        [Fact]
        public void StringDateTime_refuses_a_DateTime_value()
        {
            // A real DateTime is refused, because the rule accepts only a string that parses as a
            // date.
            Assert.False(DateValid(System.DateTime.Now));
        }
    }
}
