/*
 * A Code plus string key-value Data, which starts as an empty dictionary so entries can be added
 * directly.
 */
using System.Collections.Generic;

namespace HR.Rest.Core.Exceptions
{
    public class CustomInfoModel
    {
        public int Code { get; set; }
        public IDictionary<string,string> Data { get; set; }

        public CustomInfoModel()
        {
            Data = new Dictionary<string, string>();
        }
    }
}
