/*
 * Tests query-string parsing and response shaping without a host. FilterDtoQueryBuilder turns a
 * request URL into a filter with paging, sorting, fields, criteria and validation errors.
 * GetPagedResult turns a page of results into links, items and an optional total. The last test
 * puts CompressionHandler in front of a fixed-body handler to see which content coding it picks
 * from Accept-Encoding.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using HR.Rest.Core.Compression;
using HR.Rest.Core.Helpers;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.UI;
using Xunit;

namespace HRRest.Tests
{
    public class QueryParsingTests
    {
        /// <summary>
        /// fromUri names the keys the route binds; the builder does not report those keys as
        /// unknown.
        /// </summary>
        private static FilterDtoQuery Build(string query, params string[] fromUri) =>
            FilterDtoQueryBuilder.Build(new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1:9000/api/v1/banks" + query), fromUri);

        [Fact]
        public void Paging_sorting_and_fields_go_into_the_filter()
        {
            var query = Build("?limit=5&offset=10&sort=code&desc=name&fields=Code,Name");

            Assert.False(query.HasError());
            Assert.Equal(5, query.Filter.PageSize);
            Assert.Equal(10, query.Filter.PageNo);
            // sort adds an ascending order and desc a descending one, kept in the order they
            // appear.
            Assert.Equal(new[] { "Code:Asc", "Name:Desc" },
                query.Filter.OrderList.Select(o => o.MemberName + ":" + (o.SortDir == NOrderDir.Desc ? "Desc" : "Asc")));
            Assert.Equal(new[] { "Code", "Name" }, query.Filter.Fields);
        }

        [Fact]
        public void Without_a_limit_a_page_holds_ten()
        {
            // With no query, or with only an offset, the page size falls back to 10.
            Assert.Equal(10, Build("").Filter.PageSize);
            Assert.Equal(10, Build("?offset=0").Filter.PageSize);
        }

        [Theory]
        [InlineData("?limit=ten", 40001)]
        [InlineData("?limit=-1", 40002)]
        [InlineData("?first=true&last=true", 40004)]
        [InlineData("?offset=-5", 40008)]
        [InlineData("?colour=red", 40016)]
        public void Bad_parameters_give_their_error_code(string query, int code)
        {
            Assert.Contains(code, Build(query).ValidationErrors.Select(e => e.Code));
        }

        [Fact]
        public void A_key_the_route_binds_is_not_an_unknown_parameter()
        {
            Assert.False(Build("?bankCode=01", "bankCode").HasError());
        }

        [Fact]
        public void Q_clauses_become_criteria()
        {
            // and needs both clauses to match. "Athens" is not greater than "B", so the third bank
            // fails.
            var criteria = Build("?q=code eq 01 and name gt B").Filter.Criteria;

            Assert.True(criteria.Matches(new BankDTO { Code = "01", Name = "Central" }));
            Assert.False(criteria.Matches(new BankDTO { Code = "02", Name = "Central" }));
            Assert.False(criteria.Matches(new BankDTO { Code = "01", Name = "Athens" }));

            var either = Build("?q=code eq 01 or code eq 02").Filter.Criteria;
            Assert.True(either.Matches(new BankDTO { Code = "02", Name = "Central" }));
            Assert.False(either.Matches(new BankDTO { Code = "03", Name = "Central" }));
        }

        [Fact]
        public void A_page_links_to_the_first_next_and_previous_pages()
        {
            var query = Build("?limit=2&offset=2");
            // With offset 2 and limit 2 from the query, next moves to offset 4 and previous back
            // to 0. A zero offset is left out of the link, as the first and previous links show.
            var page = new PagedResultDto<BankDTO>(5, 2, 2, new List<BankDTO> { new BankDTO { Code = "03" }, new BankDTO { Code = "04" } });

            var result = query.GetPagedResult(page);

            Assert.Equal("http://127.0.0.1:9000/api/v1/banks?offset=2&limit=2", result.Meta.Href);
            Assert.Equal("http://127.0.0.1:9000/api/v1/banks?limit=2", result.First.Href);
            Assert.Equal("http://127.0.0.1:9000/api/v1/banks?offset=4&limit=2", result.Next.Href);
            Assert.Equal("http://127.0.0.1:9000/api/v1/banks?limit=2", result.Previous.Href);
            Assert.Equal(new[] { "03", "04" }, result.Items.Select(i => i.Code));
            // The total stays null because the query did not ask for a count.
            Assert.Null(result.TotalCount);
        }

        [Fact]
        public void The_first_page_has_no_previous_link_and_count_returns_only_the_total()
        {
            var page = new PagedResultDto<BankDTO>(5, 0, 2, new List<BankDTO> { new BankDTO { Code = "01" } });

            Assert.Null(Build("?limit=2").GetPagedResult(page).Previous.Href);

            // count=true yields the total, 5, in place of the items.
            var counted = Build("?count=true").GetPagedResult(page);
            Assert.Equal(5, counted.TotalCount);
            Assert.Null(counted.Items);
        }

        [Fact]
        public void The_total_counts_the_items_that_match_the_filter()
        {
            // This path goes through QueryStringHelper and an in-memory list. Of three banks only
            // code 02 matches, so the total is 1.
            var query = QueryStringHelper.ParseQueryString(new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1:9000/api/v1/document_groups?q=code eq 02&withcount=true"));
            var groups = new List<BankDTO> { new BankDTO { Code = "01" }, new BankDTO { Code = "02" }, new BankDTO { Code = "03" } };

            Assert.Equal(1, query.GetPagedResult(groups).TotalCount);
        }

        private class ContentHandler : HttpMessageHandler
        {
            /// <summary>
            /// A fixed, repetitive body gives the handler under test something to compress.
            /// </summary>
            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) =>
                Task.FromResult(new HttpResponseMessage { Content = new StringContent("hello hello hello") });
        }

        /// <summary>
        /// With gzip at 0.5 and deflate at the default 1, deflate wins. A q of 0 refuses gzip, and
        /// "*" leaves the body unencoded, as the last two cases assert.
        /// </summary>
        [Theory]
        [InlineData("gzip", "gzip")]
        [InlineData("gzip;q=0.5, deflate", "deflate")]
        [InlineData("gzip;q=0", null)]
        [InlineData("*", null)]
        public async Task The_compression_handler_picks_the_best_accepted_coding(string acceptEncoding, string expected)
        {
            var invoker = new HttpMessageInvoker(new CompressionHandler { InnerHandler = new ContentHandler() });
            var request = new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1/");
            request.Headers.TryAddWithoutValidation("Accept-Encoding", acceptEncoding);

            var response = await invoker.SendAsync(request, CancellationToken.None);
            var body = await response.Content.ReadAsStreamAsync();

            Assert.Equal(expected, response.Content.Headers.ContentEncoding.SingleOrDefault());
            if (expected == null) return;
            // Decompressing with the matching stream shows that the coding header agrees with the
            // bytes sent.
            var reader = new StreamReader(expected == "gzip"
                ? (Stream)new GZipStream(body, CompressionMode.Decompress)
                : new DeflateStream(body, CompressionMode.Decompress));
            Assert.Equal("hello hello hello", reader.ReadToEnd());
        }
    }
}
