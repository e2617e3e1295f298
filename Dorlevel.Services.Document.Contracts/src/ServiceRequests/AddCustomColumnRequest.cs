/*
 * Data contract that submits a batch of custom column definitions as one list.
 */
using Dorlevel.Services.Document.Contracts.Entities;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dorlevel.Services.Document.Contracts.ServiceRequests
{
    [DataContract]
    public class AddCustomColumnRequest
    {
        [DataMember]
        public List<CustomColumn> CustomColumnList { get; set; }
    }
}
