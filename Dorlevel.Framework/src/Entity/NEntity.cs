using System;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.Entity
{
    /// <summary>Base of the service entities: EID is the entity's id as text, for logs and messages.</summary>
    [DataContract]
    public abstract class NEntity
    {
        public virtual string EID
        {
            get { return string.Empty; }
        }
    }

    /// <summary>Entities whose insert/update time and user the persister stamps (unless NoAutoStamp).</summary>
    public interface IHaveStamp
    {
        bool NoAutoStamp { get; }
        DateTime? InsertDate { get; set; }
        string InsertedBy { get; set; }
        DateTime? UpdateDate { get; set; }
        string UpdatedBy { get; set; }
    }

    /// <summary>Entities whose insert time and user the persister stamps (unless NoAutoStamp), but not updates.</summary>
    public interface IOnlyHaveInsertStamp
    {
        bool NoAutoStamp { get; }
        DateTime? InsertDate { get; set; }
        string InsertedBy { get; set; }
    }

    /// <summary>Entities that belong to one company (EntityId), set by the persister unless NoAutoEntityId.</summary>
    public interface IHaveEntityId
    {
        bool NoAutoEntityId { get; }
        int? EntityId { get; set; }
    }
}
