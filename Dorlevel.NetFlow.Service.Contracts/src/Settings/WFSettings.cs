using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Settings;

namespace Dorlevel.NetFlow.Service.Contracts.Settings
{
    /// <summary>The workflow service's settings.</summary>
    public class WFServiceSettings : NGlobalSettings
    {
        public NTraceSettings TraceSettings { get; set; }
        public bool ExceptionDetailInFaults { get; set; }
        /// <summary>Whether texts are converted to Turkish characters.</summary>
        public bool TurkishConversion { get; set; }
        /// <summary>How often a stopped workflow job is resumed before it is given up.</summary>
        public int AJMMaxResumeRetry { get; set; }
    }

    /// <summary>The workflow designer's settings.</summary>
    public class WFDesignerSettings : NGlobalSettings
    {
        public NTraceSettings TraceSettings { get; set; }
        public bool TurkishConversion { get; set; }
    }
}
