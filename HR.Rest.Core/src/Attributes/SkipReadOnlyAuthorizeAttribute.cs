using System;

namespace HR.Rest.Core.Attributes
{
    /// <summary>
    /// Lets an action through the global read-only filter (ReadOnlyAuthorizeFilter) that refuses
    /// writes while the licence is read-only.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class SkipReadOnlyAuthorizeAttribute : Attribute
    {
    }
}
