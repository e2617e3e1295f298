/*
 * Drives the integration service end to end. Settings builds the service's settings and ServiceRun
 * starts the service on them. Each test then writes HR rows with Execute, queues a change with
 * Send or Queue, and polls with WaitFor and Query. Results are read from the TRANSFORMCHANGE
 * queue, the TRANSFORMCHANGEHISTORY table, the safety system's store through Stored, and the
 * service's config file. Two runs share one database when the second is given the first run's
 * DataDir. Test parallelization is turned off for the assembly, and several tests sleep 2500 ms so
 * that more than two one-second ticks pass before they check that nothing changed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Integration.Tests
{
    /// <summary>
    /// The integration service's jobs, with the service running (mono-service, one tick a second): the first
    /// tick's scripts, queued changes sent to the safety system, history, write-back, failures and logging.
    /// </summary>
    public class IntegrationServiceTests
    {
        /// <summary>
        /// Every run gets WorkArea 7. The other four settings default to PayrollMode 0, no
        /// BordroPlus integration, the STANDARD load type and database logging.
        /// </summary>
        private static Dictionary<string, string> Settings(string payrollMode = "0", string bordroPlus = "0", string loadType = "STANDARD", string logger = "db")
        {
            return new Dictionary<string, string>
            {
                { "PayrollMode", payrollMode }, { "BordroPlusIntegration", bordroPlus }, { "LoadType", loadType }, { "LoggerType", logger }, { "WorkArea", "7" }
            };
        }

        /// <summary>A running service whose first tick has created its tables (no initial load).</summary>
        private static ServiceRun Started(Dictionary<string, string> settings, bool safetySystem = true)
        {
            // WaitForTables hands the run back, so callers get a service whose tables exist before
            // they write any rows.
            return new ServiceRun(settings, safetySystem).Start().WaitForTables();
        }

        // Entity name, HR table, key column, the columns the table needs beside key/NAME/ISACTIVE, the safety
        // system's record kind, whether the transformer carries the Turkish character aspect.
        public static IEnumerable<object[]> Kinds => new[]
        {
            new object[] { "Company", "IS_ISLETME", "COMPANYID", ", ISPHSU", ", 0", "Company", false },
            new object[] { "Location", "IS_SIRKET", "LOCATIONID", ", DANGERCLASS, ISSUBCONTRUCTOR", ", 3, 0", "Location", true },
            new object[] { "Profession", "IS_MESLEK", "PERSONELJOBID", "", "", "PersonelJob", true },
            new object[] { "Position", "IS_POZISYON", "PERSONELTITLEID", "", "", "PersonelTitle", true },
            new object[] { "Department", "IS_DEPARTMAN", "DEPARTMENTID", ", ISEHSDEPARTMENT", ", 0", "Department", false },
            new object[] { "DepartmentUnit", "IS_BIRIM", "DEPARTMENTUNITID", ", ISEHSUNIT", ", 1", "DepartmentUnit", true },
            new object[] { "Employee", "IS_OZLUK", "PERSONELID", ", BIRTHDATE", ", '1990-05-03 00:00:00'", "Personel", true },
        };

        [Theory]
        [MemberData(nameof(Kinds))]
        public void QueuedInsertUpdateAndDeleteReachTheSafetySystemWithHistoryAndTheIdWrittenBack(
            string entity, string table, string key, string columns, string values, string kind, bool turkishAspect)
        {
            using (var run = Started(Settings()))
            {
                // The key is written as the text '7' and the name uses Þ and Ý. The kind's extra
                // columns and values are spliced in after ISACTIVE; each list either starts with
                // its own comma or is empty.
                run.Execute($"INSERT INTO {table} ({key}, NAME, ISACTIVE{columns}) VALUES ('7', 'ÞAHÝN', 1{values})");

                run.Send(entity, "Insert", "7");

                // As the checks below use it, stored[0] is the id the safety system gave the
                // record and stored[1] is its XML.
                var stored = run.Stored(kind, "7");
                Assert.NotNull(stored);
                // Kinds whose transformer has the Turkish aspect send Þ as Ş and Ý as İ, so ÞAHÝN
                // arrives as ŞAHİN; the other kinds pass the name through unchanged.
                Assert.Contains(turkishAspect ? "<Name>ŞAHİN</Name>" : "<Name>ÞAHÝN</Name>", (string)stored[1]);
                // The id is written back into the HR row's ISG_GUID column.
                Assert.Equal(stored[0], run.Query($"SELECT ISG_GUID FROM {table} WHERE {key} = '7'").Single()[0]);
                Assert.Empty(run.Query("SELECT ID FROM TRANSFORMCHANGE"));

                // The updated name already uses Turkish letters, so the same text is expected for
                // every kind.
                run.Execute($"UPDATE {table} SET NAME = 'YENİ' WHERE {key} = '7'");
                run.Send(entity, "Update", "7");
                Assert.Contains("<Name>YENİ</Name>", (string)run.Stored(kind, "7")[1]);

                run.Send(entity, "Delete", "7");
                // After the delete, the safety system holds no record of that kind for key 7.
                Assert.Null(run.Stored(kind, "7"));

                // The history rows come back in operation order, one per change. Each is marked
                // SUCCESS with code 200 and carries the entity name.
                var history = run.Query("SELECT OPERATIONTYPE, RESULTSTATUS, RESULTCODE, REQUESTXML, RESPONSEXML, ENTITYNAME FROM TRANSFORMCHANGEHISTORY ORDER BY OPERATIONDATE");
                Assert.Equal(new[] { "Insert", "Update", "Delete" }, history.Select(h => (string)h[0]));
                Assert.All(history, h => Assert.Equal(new object[] { "SUCCESS", "200", entity }, new[] { h[1], h[2], h[5] }));
                Assert.Contains("YENİ", (string)history[1][3]);
                // The insert's response XML carries the id that was written back.
                Assert.Contains((string)stored[0], (string)history[0][4]);
                Assert.Empty(run.Query("SELECT ID FROM TRANSFORMCHANGE"));
            }
        }

        [Theory]
        [InlineData("0", "0", true)]
        [InlineData("1", "0", false)]
        [InlineData("0", "1", false)]
        public void TheIdIsWrittenBackOnlyWithoutBordroPlusAndLogoPayroll(string payrollMode, string bordroPlus, bool writtenBack)
        {
            // ISG_GUID is filled only when both PayrollMode and BordroPlusIntegration are 0. With
            // either set to 1, the send still succeeds but the column stays null.
            using (var run = Started(Settings(payrollMode, bordroPlus)))
            {
                run.Execute("INSERT INTO IS_ISLETME (COMPANYID, NAME, ISACTIVE, ISPHSU) VALUES ('3', 'A', 1, 1)");
                run.Send("Company", "Insert", "3");

                Assert.Equal("SUCCESS", run.Query("SELECT RESULTSTATUS FROM TRANSFORMCHANGEHISTORY").Single()[0]);
                Assert.Equal(writtenBack, run.Query("SELECT ISG_GUID FROM IS_ISLETME").Single()[0] != null);
                Assert.Empty(run.Query("SELECT ID FROM TRANSFORMCHANGE"));
            }
        }

        [Fact]
        public void AFailedChangeStaysQueuedWithResultCode500AndNoHistory()
        {
            // With safetySystem false the send fails, and the test expects the failure to show as
            // result code 500 on the queued row.
            using (var run = Started(Settings(), safetySystem: false))
            {
                run.Execute("INSERT INTO IS_ISLETME (COMPANYID, NAME, ISACTIVE, ISPHSU) VALUES ('3', 'A', 1, 0)");
                // Queue returns the id of the TRANSFORMCHANGE row, which is checked against the
                // row kept after the failure.
                var id = run.Queue("Company", "Insert", "3");
                run.WaitFor(() => run.Query("SELECT ID FROM TRANSFORMCHANGE WHERE RESULTCODE = '500'").Count == 1);

                var row = run.Query("SELECT ID, RESULTCODE, ERRORTEXT FROM TRANSFORMCHANGE").Single();
                Assert.Equal(new object[] { id.ToString(), "500" }, row.Take(2));
                // The failure's text is kept in ERRORTEXT, and no history row is written for it.
                Assert.False(string.IsNullOrEmpty((string)row[2]));
                Assert.Empty(run.Query("SELECT ID FROM TRANSFORMCHANGEHISTORY"));

                // A failed row is not taken again.
                Thread.Sleep(2500);
                // 2500 ms spans at least two one-second ticks, long enough for any retry to have
                // changed the code.
                Assert.Equal("500", run.Query("SELECT RESULTCODE FROM TRANSFORMCHANGE").Single()[0]);
            }
        }

        [Fact]
        public void AChangeFetchedByTwoServicesOnOneDatabaseIsSentOnlyOnce()
        {
            // The second run points at the first run's data folder, so both services work on one
            // database. It starts with INITIAL_LOAD, so its switch to STANDARD marks its first
            // tick as done.
            using (var first = Started(Settings()))
            using (var second = new ServiceRun(Settings(loadType: "INITIAL_LOAD"), dataDir: first.DataDir).Start())
            {
                // The second service's first tick is over once it has switched its config to STANDARD.
                Func<string> loadType = () => (string)XDocument.Load(second.ConfigFile).Root.Element("appSettings").Elements("add").Single(e => (string)e.Attribute("key") == "LoadType").Attribute("value");
                // The row is inserted and queued only after that switch.
                first.WaitFor(() => loadType() == "STANDARD");
                first.Execute("INSERT INTO IS_ISLETME (COMPANYID, NAME, ISACTIVE, ISPHSU) VALUES ('3', 'A', 1, 0)");

                // A write lock held for a few ticks: both services fetch the queued row and wait to mark it.
                using (var connection = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + first.Database + ";Version=3;"))
                {
                    connection.Open();
                    // The change is queued on the first run before the transaction begins on the
                    // extra connection.
                    first.Queue("Company", "Insert", "3");
                    using (connection.BeginTransaction())
                        Thread.Sleep(2500);
                }

                // The wait ends once the queue is empty and at least one history row exists.
                first.WaitFor(() => first.Query("SELECT ID FROM TRANSFORMCHANGE").Count == 0 && first.Query("SELECT ID FROM TRANSFORMCHANGEHISTORY").Count > 0);
                // Another 2500 ms lets a second send, if there is one, reach the history before
                // Single checks that exactly one row exists.
                Thread.Sleep(2500);
                Assert.Equal("SUCCESS", first.Query("SELECT RESULTSTATUS FROM TRANSFORMCHANGEHISTORY").Single()[0]);
            }
        }

        [Fact]
        public void AProfessionWithoutPayrollIntegrationGoesStraightToHistory()
        {
            // With PayrollMode 2, a Profession change is expected to skip the safety system.
            using (var run = Started(Settings(payrollMode: "2")))
            {
                run.Execute("INSERT INTO IS_MESLEK (PERSONELJOBID, NAME, ISACTIVE) VALUES ('5', 'A', 1)");
                run.Send("Profession", "Insert", "5");

                var history = run.Query("SELECT RESULTSTATUS, RESULTCODE FROM TRANSFORMCHANGEHISTORY").Single();
                // The change is recorded as "Without Integration" with code 404 and leaves the
                // queue, and no PersonelJob record is stored.
                Assert.Equal(new object[] { "Without Integration", "404" }, history);
                Assert.Empty(run.Query("SELECT ID FROM TRANSFORMCHANGE"));
                Assert.Null(run.Stored("PersonelJob", "5"));
            }
        }

        [Fact]
        public void TheFirstTickRunsTheScriptsOfThePayrollModeAndTheInitialLoadOnceThenSwitchesToStandard()
        {
            string dataDir;
            // The first run, on the default settings, only prepares the database: it creates the
            // tables and holds two locations and two employees, split between company 7 and
            // company 8.
            using (var first = Started(Settings()))
            {
                dataDir = first.DataDir;
                first.Execute("INSERT INTO IS_SIRKET (LOCATIONID, NAME, COMPANYID, DANGERCLASS, ISSUBCONTRUCTOR, ISACTIVE) VALUES ('10', 'A', '7', 1, 0, 1), ('11', 'B', '8', 1, 0, 1)");
                first.Execute("INSERT INTO IS_OZLUK (PERSONELID, NAME, COMPANYID, ISACTIVE) VALUES ('60', 'A', '7', 1), ('61', 'B', '8', 1)");
            }

            // Logo payroll for firm 7: its views and its initial load.
            using (var run = new ServiceRun(Settings(payrollMode: "1", loadType: "INITIAL_LOAD"), dataDir: dataDir).Start())
            {
                // A change's history row is written before its queue row is deleted: both tables are read once both are done.
                run.WaitFor(() => run.Query("SELECT ID FROM TRANSFORMCHANGEHISTORY").Count == 2 && run.Query("SELECT ID FROM TRANSFORMCHANGE").Count == 0);

                // Only company 7's rows appear in IS_FIRM and IS_EMPLOYEE: location 10 and
                // employee 60, not 11 and 61.
                Assert.Equal(new object[] { "10" }, run.Query("SELECT LOCATIONID FROM IS_FIRM").Select(r => r[0]));
                Assert.Equal(new object[] { "60" }, run.Query("SELECT PERSONELID FROM IS_EMPLOYEE").Select(r => r[0]));
                // Reading the queue and the history together counts each initial-load change once,
                // wherever it sits. Ordered by entity name, Employee 60 comes before Location 10.
                var loaded = run.Query("SELECT ENTITYNAME, SOURCEFKID, LOADTYPE FROM TRANSFORMCHANGE UNION ALL SELECT ENTITYNAME, SOURCEFKID, LOADTYPE FROM TRANSFORMCHANGEHISTORY ORDER BY 1");
                Assert.Equal(new[] { "Employee 60 INITIAL_LOAD", "Location 10 INITIAL_LOAD" }, loaded.Select(r => string.Join(" ", r)));

                // After the first tick, the service has rewritten LoadType in its own config file
                // to STANDARD.
                var loadType = XDocument.Load(run.ConfigFile).Root.Element("appSettings").Elements("add").Single(e => (string)e.Attribute("key") == "LoadType");
                Assert.Equal("STANDARD", (string)loadType.Attribute("value"));

                // Later ticks run no script again: the initial load is not queued twice.
                Thread.Sleep(2500);
                // The queue and the history together still hold two rows, as they did before the
                // wait.
                Assert.Equal(2, run.Query("SELECT ID FROM TRANSFORMCHANGE UNION ALL SELECT ID FROM TRANSFORMCHANGEHISTORY").Count);
            }
        }

        [Theory]
        [InlineData("db")]
        [InlineData("file")]
        [InlineData("event")]
        public void FailuresAreLoggedToTheDatabaseAFileOrTheEventLog(string logger)
        {
            // Without a LoadType setting the first tick's scripts fail, and the failure is logged.
            var settings = Settings(logger: logger);
            // LoadType stays in the dictionary, but with a null value.
            settings["LoadType"] = null;
            using (var run = new ServiceRun(settings).Start())
            {
                // Each logger is read where it writes: the MESSAGE column of VELMEVOLOG,
                // VelmeVo.log in the program folder, or the text of every file below the event-log
                // folder.
                Func<string> logged;
                if (logger == "db")
                    logged = () => string.Join("\n", run.Query("SELECT MESSAGE FROM VELMEVOLOG").Select(r => r[0]));
                else if (logger == "file")
                    logged = () => File.ReadAllText(Path.Combine(run.ProgramDir, "VelmeVo.log"));
                else
                    logged = () => string.Join("\n", Directory.GetFiles(run.EventLogDir, "*", SearchOption.AllDirectories).Select(File.ReadAllText));
                // The test ends as soon as the logged text names ExecuteSqlScripts(); no further
                // assertion follows.
                run.WaitFor(() => logged().Contains("ExecuteSqlScripts()"));
            }
        }
    }
}
