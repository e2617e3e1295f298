/*
 * Data contract pairing a dropdown's description with its list of items, so both travel together
 * in one request.
 */
using Dorlevel.Services.Document.Contracts.Entities;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dorlevel.Services.Document.Contracts.ServiceRequests
{
    [DataContract]
    public class AddDropDownListRequest
    {
        [DataMember]
        public Dropdown DropDownDescription { get; set; }

        [DataMember]
        public List<DropdownItem> DropDownItems { get; set; }
    }
}
