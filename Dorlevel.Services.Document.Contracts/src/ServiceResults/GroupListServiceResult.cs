/*
 * Returns a list of Group entities in a service call result, reported as Succeed unless built from
 * a status and message.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Service.Contracts;
using Dorlevel.Services.Document.Contracts.Entities;

namespace Dorlevel.Services.Document.Contracts.ServiceResults
{
    [DataContract]
    public class GroupListServiceResult : NServiceCallResult
    {
        private List<Group> _groupList;

        [DataMember]
        public List<Group> GroupList
        {
            get { return _groupList; }
            set { _groupList = value; }
        }

        public GroupListServiceResult()
            : base(NServiceCallStatus.Succeed, string.Empty)
        { }

        public GroupListServiceResult(List<Group> groupList)
            : base(NServiceCallStatus.Succeed, string.Empty)
        {
            // Keeps the caller's list itself rather than a copy, so changes made to it before
            // serialization show up in the result.
            GroupList = groupList;
        }

        public GroupListServiceResult(NServiceCallStatus status, string message)
            : base(status, message)
        { }
    }
}
