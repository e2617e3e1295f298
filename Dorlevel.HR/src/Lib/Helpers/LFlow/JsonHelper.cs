using Newtonsoft.Json;

namespace Dorlevel.HR.Lib.Helpers.LFlow
{
    /// <summary>Reads a workflow server's JSON reply; an empty reply gives null.</summary>
    public static class JsonHelper
    {
        public static object DeserializeObject<T>(string json)
        {
            return string.IsNullOrWhiteSpace(json) ? null : (object)JsonConvert.DeserializeObject<T>(json);
        }
    }
}
