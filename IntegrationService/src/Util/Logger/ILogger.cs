namespace IntegrationService.Util.Logger
{
    /// <summary>
    /// Where TelneLix writes: the database, a file or the event log (LoggerFactory picks one).
    /// </summary>
    public interface ILogger
    {
        void LogMessage(string message);
    }
}
