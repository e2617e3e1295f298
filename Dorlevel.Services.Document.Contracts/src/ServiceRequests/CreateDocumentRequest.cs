/*
 * Data contract for creating a document: naming and description fields, the target workspace id,
 * the file content bytes and the custom column values to go with it.
 */
using Dorlevel.Services.Document.Contracts.Entities;
using Dorlevel.Services.Document.Contracts.Enums;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dorlevel.Services.Document.Contracts.ServiceRequests
{
    [DataContract]
    public class CreateDocumentRequest
    {
        [DataMember]
        public int? DocumentId { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string DisplayName { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string FileName { get; set; }
        [DataMember]
        public string Tag { get; set; }
        [DataMember]
        public int WorkspaceId { get; set; }
        /// <summary>
        /// Nullable, so a request can leave the version mask type unset instead of sending the
        /// enum's default value.
        /// </summary>
        [DataMember]
        public VersionMaskTypes? VersionMaskType { get; set; }
        [DataMember]
        public byte[] Content { get; set; }
        [DataMember]
        public List<CustomColumnValue> CustomColumnValues { get; set; }
    }
}
