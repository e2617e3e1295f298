/*
 * Carries a document's raw bytes for one changeset, and uses the changeset id as its entity
 * identifier.
 */
using System;
using System.Runtime.Serialization;
using Dorlevel.Framework.Entity;

namespace Dorlevel.Services.Document.Contracts.Entities
{
[Serializable]
[DataContract]
public class DocumentRepostory : NEntity
{
    [DataMember] public long? ChangesetId { get; set; }

    [DataMember] public byte[] DocumentContent { get; set; }

    [DataMember]
    public override string EID
    {
        get { return ChangesetId.ToString(); }
    }
}
}
