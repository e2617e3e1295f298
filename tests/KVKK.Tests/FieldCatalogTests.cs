/*
 * Checks the shared static field catalog's text search and its id lookup. The catalog is cleared
 * before and after, so other tests never see these two entries.
 */
using System.Collections.Generic;
using KVKK.Objects.Catalog;
using KVKK.Objects.Domain;
using Xunit;

namespace KVKK.Tests
{
    public class FieldCatalogTests
    {
        [Fact]
        public void SearchColumnName_MatchesDisplayNamesIgnoringCase_AndEmptyTextMatchesAll()
        {
            var model = ModelCatalogRepository.Model;
            model.Clear();
            model.Register(new DataPlaceholderModel { Id = 1, ColumnNameDisplay = "Adı" });
            model.Register(new DataPlaceholderModel { Id = 2, ColumnNameDisplay = "Doğum Tarihi" });

            // Matching is by substring ignoring case, so "tarih" hits only id 2, while null text
            // returns both entries.
            Assert.Equal(new[] { 2 }, model.SearchColumnName("tarih").ConvertAll(x => x.Id));
            Assert.Equal(2, model.SearchColumnName(null).Count);
            Assert.Throws<KeyNotFoundException>(() => model.GetById(3));
            model.Clear();
        }
    }
}
