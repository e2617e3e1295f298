/*
 * Main document entity, holding names, file details, state, audit fields, workspace and version
 * mask, plus the list of custom column values attached to it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dorlevel.Framework.Entity;
using Dorlevel.Services.Document.Contracts.Enums;

namespace Dorlevel.Services.Document.Contracts.Entities
{
[Serializable]
[DataContract]
public class Documents : NEntity
{
    /// <summary>
    /// Each entry carries its own ColumnType, which decides which typed accessor of
    /// CustomColumnValue returns a value.
    /// </summary>
    [DataMember] public List<CustomColumnValue> CustomColumnValues { get; set; }

    [DataMember] public int? Id { get; set; }

    [DataMember] public string Name { get; set; }

    [DataMember] public string DisplayName { get; set; }

    [DataMember] public string Description { get; set; }

    /// <summary>
    /// The file, state, activity, audit, workspace and version-mask setters are internal, so only
    /// code in this assembly can change them; other callers can set only Id, the names,
    /// description, tag and the custom values.
    /// </summary>
    [DataMember] public string FileName { get; internal set; }

    [DataMember] public string FileExtension { get; internal set; }

    [DataMember] public string Tag { get; set; }

    [DataMember] public DocumentRepostoryStates? StateId { get; internal set; }

    [DataMember] public bool? IsActive { get; internal set; }

    [DataMember] public int? CreateUserId { get; internal set; }

    [DataMember] public DateTime? CreateDate { get; internal set; }

    [DataMember] public int? UpdateUserId { get; internal set; }

    [DataMember] public DateTime? UpdateDate { get; internal set; }

    [DataMember] public int? WorkspaceId { get; internal set; }

    [DataMember] public VersionMaskTypes? VersionMaskType { get; internal set; }

    [DataMember]
    public override string EID
    {
        get { return Id.ToString(); }
    }
}
}
