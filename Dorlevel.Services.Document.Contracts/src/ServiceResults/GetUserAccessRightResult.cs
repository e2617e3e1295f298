/*
 * Returns one ViewDocumentWorkspaceAccess value as a service call result. The value constructor
 * and the empty one both report Succeed with an empty message; only the status and message
 * constructor can carry a failure.
 */
using System.Runtime.Serialization;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Service.Contracts;
using Dorlevel.Services.Document.Contracts.Entities;

namespace Dorlevel.Services.Document.Contracts.ServiceResults
{
    [DataContract]
    public class GetUserAccessRightResult : NServiceCallResult
    {
        private ViewDocumentWorkspaceAccess _accessRightResult;

        [DataMember]
        public ViewDocumentWorkspaceAccess AccessRightResult
        {
            get { return _accessRightResult; }
            set { _accessRightResult = value; }
        }

        public GetUserAccessRightResult()
            : base(NServiceCallStatus.Succeed, string.Empty)
        { }

        public GetUserAccessRightResult(ViewDocumentWorkspaceAccess accessRightResult)
            : base(NServiceCallStatus.Succeed, string.Empty)
        {
            // Stores the reference as given, without copying; null is accepted and still reports
            // success.
            AccessRightResult = accessRightResult;
        }

        public GetUserAccessRightResult(NServiceCallStatus status, string message)
            : base(status, message)
        { }
    }
}
