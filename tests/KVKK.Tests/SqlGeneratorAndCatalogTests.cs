/*
 * Pins the exact SQL text the shared query generator builds from entity mappings, expression
 * filters, catalog columns and filter objects. It also checks that each edition's field
 * configurator registers a well-formed catalog. Generator calls Init for SQL Server before
 * returning Instance, so every test sets the static generator up itself instead of relying on
 * another test. The catalog tests clear the static catalog when they finish, so later tests start
 * empty.
 */
using System;
using System.Linq;
using System.Text;
using KVKK.Entity.Permission;
using KVKK.Entity.Settings;
using KVKK.Lib.ModelConfigurator;
using KVKK.Lib.SqlQueryGenerator;
using KVKK.Objects.Catalog;
using KVKK.Objects.Domain;
using KVKK.Objects.Domain.Permission;
using KVKK.Objects.Enums;
using Xunit;

namespace KVKK.Tests
{
    public class SqlGeneratorTests
    {
        private static BaseSqlQueryGenerator Generator()
        {
            SqlQueryGenerator.Init(DatabaseTypeEnum.SqlServer);
            return SqlQueryGenerator.Instance;
        }

        [Fact]
        public void OnlySqlServerHasAGenerator()
        {
            // Init is expected to throw for Oracle, so SQL Server is the only database with a
            // generator.
            Assert.ThrowsAny<Exception>(() => SqlQueryGenerator.Init(DatabaseTypeEnum.Oracle));
        }

        [Fact]
        public void CrudQueries_UseMappedColumns_PropertyParameters_AndLeaveOutKeyAndNotMapped()
        {
            var generator = Generator();
            // The key ID is left out of the insert. Columns use their mapped names while
            // parameters use property names, and the same batch returns the new identity cast to
            // int.
            Assert.Equal("INSERT INTO [KVKK_ANONIMTANIMLAR] (MASKEMETIN, MASKESAYISAL, MASKETARIH) VALUES (@TextMask, @NumericMask, @DateMask);SELECT CAST(SCOPE_IDENTITY() as int)",
                generator.GenerateInsertQuery(new AnonymousDefinitionEntity()));
            Assert.Equal("UPDATE [KVKK_ANONIMTANIMLAR] SET MASKEMETIN = @TextMask, MASKESAYISAL = @NumericMask, MASKETARIH = @DateMask WHERE ID = @Id",
                generator.GenerateUpdateQuery(new AnonymousDefinitionEntity()));
            // Reads of PermissionEntity go to the consent view, so columns that only the view has
            // can come back on reads.
            Assert.Equal("SELECT * FROM [KVKK_VIEW_IZINKAYITLARI] WHERE ID = @Id", generator.GenerateGetQuery<PermissionEntity>());

            // Columns that exist only in the view, such as REGISTRATIONID and ADISOYADI, are kept
            // out of the insert, while WORKAREA is written.
            var insert = generator.GenerateInsertQuery(new PermissionEntity());
            Assert.Contains("WORKAREA", insert);
            Assert.DoesNotContain("REGISTRATIONID", insert);
            Assert.DoesNotContain("ADISOYADI", insert);
            Assert.DoesNotContain("(ID,", insert);
        }

        [Fact]
        public void ExpressionWhere_QuotesTextAsNLiteral()
        {
            // Expression values are inlined, not parameterised. Text becomes an N'…' literal with
            // each single quote doubled, so O'Neil turns into N'O''Neil'.
            var sql = Generator().GenerateGetByExpressionQuery<PermissionEntity>(x => x.EmployeeId == "O'Neil");
            Assert.Equal("SELECT * FROM [KVKK_VIEW_IZINKAYITLARI] WHERE OZLUKID=N'O''Neil'", sql);
        }

        [Fact]
        public void MakeAnonymousQuery_UpdatesTheCatalogColumnWithTheMaskParameter()
        {
            // The table name keeps its $V(Firm) placeholder as given, inside brackets. The mask is
            // bound as @Mask, and the where clause is copied from the catalog column unchanged.
            var sql = Generator().GenerateMakeAnonymousQuery(new TableColumnModel { TableName = "LH_$V(Firm)_PERSON", ColumnName = "NAME", AnonymousQueryWhereClause = "LREF = @EmployeeId" });
            Assert.Equal("UPDATE [LH_$V(Firm)_PERSON] SET NAME = @Mask WHERE LREF = @EmployeeId", sql);
        }

        [Fact]
        public void BpFilters_JobQuitRangeKeepsQuitEmployees_TextIsQuoted_DorlevelClosesWithOrderBy()
        {
            var generator = Generator();
            var filter = new PermissionFilterDTO { JobQuitDateRangeBegin = new DateTime(2020, 1, 1), JobQuitDateRangeEnd = new DateTime(2020, 12, 31), FirmCode = 1, Company = "A'B", EmployeeId = "7" };

            var bp = new StringBuilder();
            // A job-quit date range adds P.TYP = 2 and compares OUTDATE as a date, inclusive at
            // both ends. Text filters are inlined with quotes doubled, so company A'B becomes
            // 'A''B'.
            generator.ArrangeFiltersForPermissionFilterDTOForBP(filter, bp);
            var text = bp.ToString();
            Assert.Contains("AND P.TYP = 2", text);
            Assert.Contains("CONVERT(date, P.OUTDATE) >= '2020-01-01' AND CONVERT(date, P.OUTDATE) <= '2020-12-31'", text);
            Assert.Contains("AND D.LOGICALREF = 'A''B'", text);
            Assert.Contains("AND IZ.OZLUKID = '7'", text);

            var dorlevel = new StringBuilder();
            generator.ArrangeFiltersForPermissionFilterDTOForDorlevel(filter, dorlevel);
            // This variant's SQL ends with its ORDER BY clause, trailing whitespace aside.
            Assert.EndsWith("ORDER BY IZ.OZLUKID, IZ.MODELID", dorlevel.ToString().TrimEnd());
        }
    }

    public class CatalogTests
    {
        [Fact]
        public void EachEditionRegistersItsFields_WithUniqueIdsAndAtLeastOneColumn()
        {
            var configurators = new Func<object>[]
            {
                () => new DorlevelPayrollModelConfigurator(), () => new BPPayrollModelConfigurator(),
                () => new DorlevelHrWithoutIntegrationModelConfigurator(), () => new TigerHrWithoutIntegrationModelConfigurator(),
                () => new DorlevelHrWithIntegrationModelConfigurator(), () => new TigerHrWithIntegrationModelConfigurator(),
            };
            // Select is lazy, so ToArray runs the constructors one after another in array order.
            // Each one fills the shared catalog, and the counts don't rise step by step (119 then
            // 118), so each configurator replaces the catalog instead of adding to it.
            var counts = configurators.Select(create =>
            {
                create();
                var models = ModelCatalogRepository.Model.GetAll();
                Assert.All(models, m => Assert.NotEmpty(m.TableColumnModelList));
                Assert.Equal(models.Count, models.Select(m => m.Id).Distinct().Count());
                return models.Count;
            }).ToArray();

            // Expected field counts, in the same order as the configurators above.
            Assert.Equal(new[] { 55, 108, 119, 118, 128, 125 }, counts);
            ModelCatalogRepository.Model.Clear();
        }

        [Fact]
        public void BpFieldsNameTheWorkAreaTables()
        {
            new BPPayrollModelConfigurator();
            var tables = ModelCatalogRepository.Model.GetAll().SelectMany(m => m.TableColumnModelList).Select(c => c.TableName).Distinct().ToList();
            // Every table the BP catalog names carries the LH_$V(Firm)_ prefix.
            Assert.All(tables, t => Assert.StartsWith("LH_$V(Firm)_", t));
            ModelCatalogRepository.Model.Clear();
        }
    }
}
