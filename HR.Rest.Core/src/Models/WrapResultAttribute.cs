using System;

namespace HR.Rest.Core.Models
{
    /// <summary>
    /// Controls automatic wrapping of action results and errors. Lookup order is decided elsewhere.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Interface)]
    public class WrapResultAttribute : Attribute
    {
        public static WrapResultAttribute Default
        {
            get { return _default; }
        }

        /// <summary>
        /// Shared instance that wraps both success and error.
        /// </summary>
        private static readonly WrapResultAttribute _default =
            new WrapResultAttribute(wrapOnSuccess: true, wrapOnError: true);

        /// <summary>
        /// Should wrap the result?
        /// Set false to disable automatic result wrapping.
        /// Default: true.
        /// </summary>
        public bool WrapOnSuccess { get; set; }

        /// <summary>
        /// Should wrap on error?
        /// Set false to disable automatic error wrapping.
        /// Default: true.
        /// </summary>
        public bool WrapOnError { get; set; }

        /// <summary>
        /// Should log error?
        /// Set false to disable automatic error logging.
        /// Default: true.
        /// </summary>
        public bool LogError { get; set; }

        public WrapResultAttribute(bool wrapOnSuccess = true, bool wrapOnError = true)
        {
            WrapOnSuccess = wrapOnSuccess;
            WrapOnError = wrapOnError;
            // Not a constructor parameter; it is always true unless set afterwards.
            LogError = true;
        }
    }
}
