/*
 * Holds one access-rights record as a serializable entity: an optional group id and user id, four
 * permission flags for view, create, update and delete, and audit fields for creation and last
 * change. Every property is a plain nullable field with no validation, so null means not set
 * rather than false or zero. The record supplies its NEntity EID by turning Id into text.
 */
using System;
using System.Runtime.Serialization;
using Dorlevel.Framework.Entity;


namespace Dorlevel.Services.Document.Contracts.Entities
{
    [Serializable]
    [DataContract]
    public class AccessRight : NEntity
    {

        #region Properties

        /// <summary>
        /// Nullable so a record can exist before it has an id; EID is computed from this value.
        /// </summary>
        private Nullable<int> _Id;
        /// <summary>
        /// Id Property
        /// </summary>
        [DataMember]
        public Nullable<int> Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        /// <summary>
        /// GroupId and UserId are set independently; nothing here requires either one or forbids
        /// both.
        /// </summary>
        private Nullable<int> _GroupId;
        /// <summary>
        /// GroupId Property
        /// </summary>
        [DataMember]
        public Nullable<int> GroupId
        {
            get { return _GroupId; }
            set { _GroupId = value; }
        }

        private Nullable<int> _UserId;
        /// <summary>
        /// UserId Property
        /// </summary>
        [DataMember]
        public Nullable<int> UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        /// <summary>
        /// Each permission flag has three states, true, false or null, and the shown code gives
        /// null no meaning of its own.
        /// </summary>
        private Nullable<bool> _PermissionView;
        /// <summary>
        /// PermissionView Property
        /// </summary>
        [DataMember]
        public Nullable<bool> PermissionView
        {
            get { return _PermissionView; }
            set { _PermissionView = value; }
        }

        private Nullable<bool> _PermissionCreate;
        /// <summary>
        /// PermissionCreate Property
        /// </summary>
        [DataMember]
        public Nullable<bool> PermissionCreate
        {
            get { return _PermissionCreate; }
            set { _PermissionCreate = value; }
        }

        private Nullable<bool> _PermissionUpdate;
        /// <summary>
        /// PermissionUpdate Property
        /// </summary>
        [DataMember]
        public Nullable<bool> PermissionUpdate
        {
            get { return _PermissionUpdate; }
            set { _PermissionUpdate = value; }
        }

        private Nullable<bool> _PermissionDelete;
        /// <summary>
        /// PermissionDelete Property
        /// </summary>
        [DataMember]
        public Nullable<bool> PermissionDelete
        {
            get { return _PermissionDelete; }
            set { _PermissionDelete = value; }
        }

        private Nullable<int> _CreateUserId;
        /// <summary>
        /// CreateUserId Property
        /// </summary>
        [DataMember]
        public Nullable<int> CreateUserId
        {
            get { return _CreateUserId; }
            set { _CreateUserId = value; }
        }

        private Nullable<System.DateTime> _CreateDate;
        /// <summary>
        /// CreateDate Property
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> CreateDate
        {
            get { return _CreateDate; }
            set { _CreateDate = value; }
        }

        /// <summary>
        /// Internal yet marked DataMember: the data-contract serializer still writes and reads it,
        /// but only code in this assembly can set it directly; UpdateDate below follows the same
        /// rule.
        /// </summary>
        private Nullable<int> _UpdateUserId;
        /// <summary>
        /// UpdateUserId Property
        /// </summary>
        [DataMember]
        internal Nullable<int> UpdateUserId
        {
            get { return _UpdateUserId; }
            set { _UpdateUserId = value; }
        }

        private Nullable<System.DateTime> _UpdateDate;
        /// <summary>
        /// UpdateDate Property
        /// </summary>
        [DataMember]
        internal Nullable<System.DateTime> UpdateDate
        {
            get { return _UpdateDate; }
            set { _UpdateDate = value; }
        }

        #endregion

        /// <summary>
        /// Computed from Id on every read, so it follows later changes to Id; an Id of 42 gives
        /// "42", and an Id with no value gives an empty string.
        /// </summary>
        [DataMember]
        public override string EID
        {
            get { return this.Id.ToString(); }
        }



    }
}
