namespace Dorlevel.Framework.Types
{
    /// <summary>One shared instance of T per process, created on first use.</summary>
    public static class NSingleton<T> where T : class, new()
    {
        private static readonly object Sync = new object();
        private static T _instance;

        public static T Instance()
        {
            if (_instance == null)
            {
                lock (Sync)
                {
                    if (_instance == null) _instance = new T();
                }
            }
            return _instance;
        }
    }
}
