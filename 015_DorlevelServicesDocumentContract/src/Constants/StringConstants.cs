namespace Dorlevel.Services.Document.Contracts.Constants
{
    public static class StringConstants
    {

        public const string DocumentServiceAddrKey = "DocumentServiceAddr";
        public const string DorlevelDBConnectionString = "DorlevelDBConnectionString";
        /// <summary>
        /// Lowercase hh is the 12 hour clock with no AM/PM marker, so 14:05 prints as 02:05.
        /// </summary>
        public const string DateTimeFormat = @"dd.MM.yyyy hh:mm:ss";
    }
}
