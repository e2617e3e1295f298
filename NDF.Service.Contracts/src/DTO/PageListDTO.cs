/*
 * Wraps a list of page name strings, serialized as repeated pages elements.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace NDF.Service.Contracts.DTO
{
    [DataContract(Name = "lookupList", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    [XmlRoot("lookupList", Namespace = "http://www.dorlevel.com.tr/NDF/")]
    public class PageListDTO
    {
        [DataMember(Name = "pages")]
        [XmlElement("pages")]
        public System.Collections.Generic.List<string> Pages
        {
            get;
            set;
        }

        /// <summary>
        /// Pages starts empty for callers that add pages, though data contract deserialization
        /// skips this constructor.
        /// </summary>
        public PageListDTO()
        {
            this.Pages = new System.Collections.Generic.List<string>();
        }
    }
}
