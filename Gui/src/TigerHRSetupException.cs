/*
 * Defines the setup's own exception type with the usual four constructors. The protected one
 * rebuilds it from serialized data, which together with [Serializable] lets it be serialized and
 * restored.
 */
using System;

namespace Gui
{
    [Serializable]
    public class TigerHRSetupException : Exception
    {
        public TigerHRSetupException()
        {
        }

        public TigerHRSetupException(string message)
            : base(message)
        {
        }

        public TigerHRSetupException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected TigerHRSetupException(System.Runtime.Serialization.SerializationInfo info,
                                          System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
