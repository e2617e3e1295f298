/*
 * Declares an attribute variant that switches off wrapping of successful results but keeps error
 * wrapping and error logging on.
 */
using System;

namespace HR.Rest.Core.Models
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Interface)]
    public class DontWrapResultAttribute : WrapResultAttribute
    {
        /// <summary>
        /// Returns one shared instance; its properties have setters, so changing them affects every
        /// reader of Default.
        /// </summary>
        public static DontWrapResultAttribute Default
        {
            get { return _default; }
        }

        private static readonly DontWrapResultAttribute _default =
            new DontWrapResultAttribute();

        /// <summary>
        /// LogError stays true because the base constructor sets it.
        /// </summary>
        public DontWrapResultAttribute()
            : base(wrapOnSuccess: false, wrapOnError: true)
        {
        }
    }
}
