/*
 * Sets up one SQLite database file shared by all HR tests in a run, and turns off parallel tests
 * so they use it one at a time.
 */
using System.IO;
using Dorlevel.HR.DataAccess;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HR.Tests
{
    /// <summary>One empty SQLite database for the run; the schema comes from the mappings.</summary>
    public static class HRTestDatabase
    {
        private static readonly object Sync = new object();
        private static bool _configured;

        public static void Ensure()
        {
            // The lock and flag make only the first call configure, however many test classes call
            // Ensure.
            lock (Sync)
            {
                if (_configured) return;
                var file = Path.Combine(Path.GetTempPath(), "hr-tests-" + Path.GetRandomFileName() + ".db");
                HRDatabase.Configure("Data Source=" + file);
                _configured = true;
            }
        }
    }
}
