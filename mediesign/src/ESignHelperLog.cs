namespace mediesign
{
    /// <summary>The short names the service calls use for ESignHelper's log and result lines.</summary>
    static class ESignHelperLog
    {
        /// <summary>A line in the run's log.</summary>
        public static void w(this ESignHelper es, string log)
        {
            es.WriteLog(log);
        }

        /// <summary>A line in temp\sonuc.txt, the result that the calling program reads.</summary>
        public static void f(this ESignHelper es, string result)
        {
            es.WriteResultFile(result);
        }
    }
}
