/*
 * Dataless marker attribute for fields or properties, used at most once per member and inherited.
 */
using System;

namespace KVKK.Objects.Attributes
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class IgnoreForSelectListAttribute : Attribute { }
}
