using Dorlevel.Framework.Settings;

namespace Dorlevel.Framework.AJM.Settings
{
    /// <summary>Trace settings of the job manager: as NTraceSettings, plus logging to the database.</summary>
    public class NAjmTraceSettings : NTraceSettings
    {
        public bool EnableDbLog { get; set; }
    }
}
