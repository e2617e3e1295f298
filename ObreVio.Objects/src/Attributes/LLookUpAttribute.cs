/*
 * Attribute for a class or property that stores an action name and a controller name, set once in
 * the constructor and exposed read-only.
 */
using System;

namespace ObreVio.Objects.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class LLookUpAttribute : Attribute
    {
        public string Action { get; private set; }

        public string Controller { get; private set; }

        public LLookUpAttribute(string action, string controller)
        {
            Action = action;
            Controller = controller;
        }
    }
}
