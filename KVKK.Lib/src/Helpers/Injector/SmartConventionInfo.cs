/*
 * Holds the source and target types and the property pair that a convention is currently testing.
 */
using System;
using System.ComponentModel;

namespace KVKK.Lib.Helpers.Injector
{
    public class SmartConventionInfo
    {
        public Type SourceType { get; set; }
        public Type TargetType { get; set; }
        public PropertyDescriptor SourceProp { get; set; }
        public PropertyDescriptor TargetProp { get; set; }
    }
}
