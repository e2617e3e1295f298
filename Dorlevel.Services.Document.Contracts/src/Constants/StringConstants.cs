/*
 * Holds shared string constants: two settings key names and a day-first, 24-hour date-time format
 * pattern.
 */
namespace Dorlevel.Services.Document.Contracts.Constants
{
    public static class StringConstants
    {

        public const string DocumentServiceAddrKey = "DocumentServiceAddr";
        public const string DorlevelDBConnectionString = "DorlevelDBConnectionString";
        /// <summary>
        /// Verbatim string; day precedes month, and the hours run 00 to 23.
        /// </summary>
        public const string DateTimeFormat = @"dd.MM.yyyy HH:mm:ss";
    }
}
