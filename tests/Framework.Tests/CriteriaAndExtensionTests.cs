/*
 * Checks the in-memory criteria, paging and conversion helpers against a fixed list of four
 * employees held in a static field. A criterion is built from a property name, a comparison type
 * and a value. Criteria are combined with & and |, then either filter a sequence with Apply or
 * test one object with Matches. NPagedResult.Create applies a criterion, a multi-key sort and a
 * page cut in one call. The last test covers the Assigned/NotAssigned, ToInt and TryParseBase64
 * extension methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.Framework.Utils.Extensions;
using Xunit;

namespace Framework.Tests
{
    public class CriteriaAndExtensionTests
    {
        private class Employee
        {
            public int Id { get; set; }
            public string NameSurname { get; set; }
            public DateTime? StartDate { get; set; }
            public Employee Manager { get; set; }
        }

        /// <summary>
        /// Employee 3 has a lower-case name and no start date, so it drives the case, null and
        /// sort-order checks below.
        /// </summary>
        private static readonly List<Employee> Staff = new List<Employee>
        {
            new Employee { Id = 1, NameSurname = "Ayşe Kaya", StartDate = new DateTime(2020, 1, 1) },
            new Employee { Id = 2, NameSurname = "Ali Veli", StartDate = new DateTime(2021, 6, 1) },
            new Employee { Id = 3, NameSurname = "ali Can" },
            new Employee { Id = 4, NameSurname = "Can Demir", StartDate = new DateTime(2022, 3, 1) },
        };

        [Fact]
        public void Criteria_CombineFromAnEmptyStart_AndCompareTextValuesAsTheFieldsType()
        {
            // Starting from null shows that &= with a null left side just yields the right-hand
            // criterion. StartsWith "ali" keeps 2 and 3 ignoring case, and Id >= "2" keeps 2, 3
            // and 4, so the conjunction gives 2 and 3.
            NCriteria criteria = null;
            criteria &= new NCriteria("NameSurname", NCrType.StartsWith, "ali");
            criteria &= new NCriteria("Id", NCrType.GE, "2");
            Assert.Equal(new[] { 2, 3 }, criteria.Apply(Staff).Select(e => e.Id));

            // Only employee 4 started after the cutoff, and employee 1 passes the Id test, so the
            // union is 1 and 4; employee 3's missing date matches neither side.
            var either = new NCriteria("Id", NCrType.Eq, 1) | new NCriteria("StartDate", NCrType.GT, "2021-12-31");
            Assert.Equal(new[] { 1, 4 }, either.Apply(Staff).Select(e => e.Id));
        }

        [Fact]
        public void Criteria_CaseRule_LikeWildcards_NullsAndCustomParameters()
        {
            // With the fourth argument false the comparison keeps case, so "ali Can" no longer
            // equals the text; by default case is ignored and one row is found.
            Assert.Empty(new NCriteria("NameSurname", NCrType.Equal, "ali can", false).Apply(Staff));
            Assert.Single(new NCriteria("NameSurname", NCrType.Equal, "ali can").Apply(Staff));
            // In the Like pattern _ stands for one character and % for any run, so "Ali Veli" and
            // "ali Can" match.
            Assert.Equal(new[] { 2, 3 }, new NCriteria("NameSurname", NCrType.Like, "al_ %").Apply(Staff).Select(e => e.Id));
            Assert.Equal(new[] { 3 }, new NCriteria("StartDate", NCrType.Equal, null).Apply(Staff).Select(e => e.Id));
            // CustomParam filters nothing, even on an unknown property, whereas an ordinary type
            // on an unknown property throws.
            Assert.Equal(4, new NCriteria("Anything", NCrType.CustomParam, "x").Apply(Staff).Count());
            Assert.Throws<ArgumentException>(() => new NCriteria("Missing", NCrType.Equal, 1).Matches(Staff[0]));
        }

        [Fact]
        public void PagedResult_FiltersSortsByEachKeyAndCutsOnePage()
        {
            var orders = new[] { new NOrder("StartDate", NOrderDir.Descending), new NOrder("Id", NOrderDir.Asc) };
            // Excluding Id 4 leaves three rows. Sorted latest start first, with the undated row
            // last, they are 2, 1, 3, so page 2 of size 2 holds only 3.
            var page = NPagedResult<Employee>.Create(Staff, new NCriteria("Id", NCrType.NotEqual, 4), 2, 2, orders);

            Assert.Equal(3, page.Total);
            Assert.Equal(new[] { 3 }, page.PageOfResults.Select(e => e.Id));
            // A page size of 0 returns every row in sort order.
            Assert.Equal(new[] { 4, 2, 1, 3 }, NPagedResult<Employee>.Create(Staff, null, 1, 0, orders).PageOfResults.Select(e => e.Id));
        }

        [Fact]
        public void Extensions_TreatNullDbNullAndEmptyTextAsNotAssigned_AndConvertSafely()
        {
            Assert.True(((object)null).NotAssigned());
            Assert.True(DBNull.Value.NotAssigned());
            // Empty text counts as not assigned but a single space does not, and a nullable zero
            // TimeSpan counts as assigned.
            Assert.True("".NotAssigned());
            Assert.True(" ".Assigned());
            Assert.True(((TimeSpan?)TimeSpan.Zero).Assigned());
            Assert.True(CommonExtension.NotAssigned((int?)null));

            Assert.Equal(12, "12".ToInt());
            // Text that doesn't parse as a number becomes 0 rather than throwing.
            Assert.Equal(0, "x1".ToInt());
            Assert.Equal(7, 7L.ToInt());
            // Valid Base64 is decoded as UTF-8 text; other input comes back unchanged.
            Assert.Equal("kullanıcı", Convert.ToBase64String(Encoding.UTF8.GetBytes("kullanıcı")).TryParseBase64());
            Assert.Equal("plain text", "plain text".TryParseBase64());
        }
    }
}
