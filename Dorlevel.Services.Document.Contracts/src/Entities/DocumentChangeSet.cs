/*
 * Describes one saved change of a document, with a dotted version string that four part properties
 * read and edit as integers. Every part getter and setter goes through the cached list of
 * Version's dot-separated pieces. The setters then rebuild Version by joining that list with dots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Dorlevel.Framework.Entity;
using Dorlevel.Framework.Utils.Extensions;

namespace Dorlevel.Services.Document.Contracts.Entities
{
[Serializable]
[DataContract]
public class DocumentChangeSet : NEntity
{
    [DataMember] public int? DocumentId { get; set; }

    [DataMember] public long? Id { get; set; }

    [DataMember] public string Version { get; internal set; }

    private List<string> _versionParts = null;

    /// <summary>
    /// Split once and cached; later changes to Version are not seen by the part accessors, and part
    /// setters edit the cache and write it back to Version.
    /// </summary>
    private List<string> GetVersionparts()
    {
        if (Version.Assigned() && _versionParts.NotAssigned()) _versionParts = Version.Split('.').ToList();
        return _versionParts;
    }

    public int? MajorVersion
    {
        get { return GetVersionPart(0); }
        set { SetVersionPart(0, value); }
    }

    public int? MinorVersion
    {
        get { return GetVersionPart(1); }
        set { SetVersionPart(1, value); }
    }

    public int? BuildVersion
    {
        get { return GetVersionPart(2); }
        set { SetVersionPart(2, value); }
    }

    public int? RevisionVersion
    {
        get { return GetVersionPart(3); }
        set { SetVersionPart(3, value); }
    }

    private void SetVersionPart(int index, int? version)
    {
        var parts = GetVersionparts();

        // When there is no Version to split, or the value is null, the setter does nothing, so
        // setting a part cannot start a version from scratch.
        if (parts == null || !version.HasValue) return;

        if (parts.Count() > index)
        {
            parts[index] = version.Value.ToString();
        }
        else
        {
            parts.Add(version.Value.ToString());
        }

        Version = string.Join(".", parts);
    }

    private int? GetVersionPart(int index)
    {
        var parts = GetVersionparts();
        if (parts == null) return null;
        // Parts beyond the end read as null, so "1.2" gives a null BuildVersion; a non-numeric
        // piece makes int.Parse throw.
        if (parts.Count() > index) return int.Parse(parts[index]);
        return null;
    }

    [DataMember] public DateTime? CreateDate { get; set; }

    [DataMember] public int? UserId { get; set; }

    [DataMember] public string Description { get; set; }

    [DataMember] public long? NextId { get; set; }

    [DataMember]
    public override string EID
    {
        get { return Id.ToString(); }
    }
}
}
