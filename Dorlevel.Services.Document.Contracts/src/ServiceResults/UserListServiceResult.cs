/*
 * Returns a list of User entities in a service call result, marked Succeed with an empty message
 * except when built from a status and message.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Service.Contracts;
using Dorlevel.Services.Document.Contracts.Entities;

namespace Dorlevel.Services.Document.Contracts.ServiceResults
{
    [DataContract]
    public class UserListServiceResult : NServiceCallResult
    {
        private List<User> _userList;

        [DataMember]
        public List<User> UserList
        {
            get { return _userList; }
            set { _userList = value; }
        }

        public UserListServiceResult()
            : base(NServiceCallStatus.Succeed, string.Empty)
        { }

        public UserListServiceResult(List<User> userList)
            : base(NServiceCallStatus.Succeed, string.Empty)
        {
            // Holds the caller's list itself, not a copy, so edits made before serialization
            // appear in the result.
            UserList = userList;
        }

        public UserListServiceResult(NServiceCallStatus status, string message)
            : base(status, message)
        { }
    }
}
