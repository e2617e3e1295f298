/*
 * Returns a list of UserDTO objects in a service call result; the empty and list constructors
 * report Succeed with an empty message, and failures go through the status and message
 * constructor.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Service.Contracts;
using Dorlevel.Services.Document.Contracts.Entities;
using Dorlevel.Services.Document.Contracts.DTOs;

namespace Dorlevel.Services.Document.Contracts.ServiceResults
{
    [DataContract]
    public class SsoUserListServiceResult : NServiceCallResult
    {
        private List<UserDTO> _ssoUserList;

        [DataMember]
        public List<UserDTO> SsoUserList
        {
            get { return _ssoUserList; }
            set { _ssoUserList = value; }
        }

        public SsoUserListServiceResult()
            : base(NServiceCallStatus.Succeed, string.Empty)
        { }

        public SsoUserListServiceResult(List<UserDTO> ssoUserList)
            : base(NServiceCallStatus.Succeed, string.Empty)
        {
            // Stores the caller's list reference directly, so no copy is made and null is kept as
            // null.
            SsoUserList = ssoUserList;
        }

        public SsoUserListServiceResult(NServiceCallStatus status, string message)
            : base(status, message)
        { }
    }
}
