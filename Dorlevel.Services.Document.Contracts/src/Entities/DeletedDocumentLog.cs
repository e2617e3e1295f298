/*
 * Records the descriptive fields of a document that is being deleted, built from a Documents
 * instance by CreateLog.
 */
using System;
using System.Runtime.Serialization;
using Dorlevel.Framework.Entity;

namespace Dorlevel.Services.Document.Contracts.Entities
{
[Serializable]
[DataContract]
public class DeletedDocumentLog : NEntity
{
    [DataMember] public int? Id { get; set; }

    [DataMember] public string Name { get; set; }

    [DataMember] public string DisplayName { get; set; }

    [DataMember] public string Description { get; set; }

    [DataMember] public string FileName { get; set; }

    [DataMember] public string FileExtension { get; set; }

    [DataMember] public int? UserId { get; set; }

    [DataMember] public DateTime? CreateDate { get; set; }

    [DataMember]
    public override string EID
    {
        get { return Id.ToString(); }
    }

    internal static DeletedDocumentLog CreateLog(Documents doc)
    {
        // Id is left unset. UserId copies the document's CreateUserId, and CreateDate takes the
        // local time at the moment of the call.
        return new DeletedDocumentLog
        {
            CreateDate = DateTime.Now,
            Description = doc.Description,
            DisplayName = doc.DisplayName,
            FileExtension = doc.FileExtension,
            FileName = doc.FileName,
            Name = doc.Name,
            UserId = doc.CreateUserId
        };
    }
}
}
