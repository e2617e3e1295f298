/*
 * Flat record that gathers a document's names, description, tag, version, workspace, content bytes
 * and text in one object. Upper-case string constants name most of its fields.
 */
using System;
using System.Runtime.Serialization;
using Dorlevel.Framework.Entity;

namespace Dorlevel.Services.Document.Contracts.Entities
{
[Serializable]
[DataContract]
public class DocumentSearchContent : NEntity
{
    /// <summary>
    /// There are eleven constants: every property except FileExtension, DocumentContent and NextId
    /// has one.
    /// </summary>
    public const string NameOfId = "ID";
    public const string NameOfText = "TEXT";
    public const string NameOfFileName = "FILENAME";
    public const string NameOfDescription = "DESCRIPTION";
    public const string NameOfVersion = "VERSION";
    public const string NameOfWorkspaceId = "WORKSPACEID";
    public const string NameOfTag = "TAG";
    public const string NameOfName = "NAME";
    public const string NameOfDisplayName = "DISPLAYNAME";
    public const string NameOfDocumentDescription = "DOCUMENTDESCRIPTION";
    public const string NameOfDocumentId = "DOCUMENTID";

    [DataMember] public string Text { get; set; }

    /// <summary>
    /// Unlike the nullable ids in the other entities, Id, WorkspaceId and DocumentId are plain
    /// value types and default to 0 when unset.
    /// </summary>
    [DataMember] public long Id { get; set; }

    [DataMember] public string Name { get; set; }

    [DataMember] public string DisplayName { get; set; }

    [DataMember] public string Description { get; set; }

    [DataMember] public string FileName { get; set; }

    [DataMember] public string FileExtension { get; set; }

    [DataMember] public string Tag { get; set; }

    [DataMember] public byte[] DocumentContent { get; set; }

    [DataMember] public string Version { get; set; }

    [DataMember] public int WorkspaceId { get; set; }

    /// <summary>
    /// DocumentDescription is kept separate from Description, and each has its own constant.
    /// </summary>
    [DataMember] public string DocumentDescription { get; set; }

    [DataMember] public int DocumentId { get; set; }

    [DataMember] public long? NextId { get; set; }

    [DataMember]
    public override string EID
    {
        get { return Id.ToString(); }
    }
}
}
