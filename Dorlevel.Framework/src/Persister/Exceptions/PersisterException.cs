using System;

namespace Dorlevel.Framework.Persister.Exceptions
{
    /// <summary>A data access failure (configuration, session or database), wrapping the cause.</summary>
    public class PersisterException : Exception
    {
        public PersisterException(string message) : base(message)
        {
        }

        public PersisterException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
