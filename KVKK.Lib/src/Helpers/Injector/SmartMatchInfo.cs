using System.ComponentModel;

namespace KVKK.Lib.Helpers.Injector
{
    /// <summary>
    /// Holds one matched property pair together with the source and target objects that each
    /// descriptor reads from or writes to.
    /// </summary>
    public class SmartMatchInfo
    {
        /// <summary>
        /// Source prop Descriptor
        /// </summary>
        public PropertyDescriptor SourceProp { get; set; }
        /// <summary>
        /// Target Prop descriptor
        /// </summary>
        public PropertyDescriptor TargetProp { get; set; }
        /// <summary>
        /// Source
        /// </summary>
        public object Source { get; set; }
        /// <summary>
        /// target
        /// </summary>
        public object Target { get; set; }
    }
}
