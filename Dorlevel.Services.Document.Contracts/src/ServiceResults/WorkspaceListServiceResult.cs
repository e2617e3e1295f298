/*
 * Returns a list of Workspace entities, exposed as Workspaces, in a service call result; the empty
 * and list constructors report Succeed with an empty message.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Service.Contracts;
using Dorlevel.Services.Document.Contracts.Entities;

namespace Dorlevel.Services.Document.Contracts.ServiceResults
{
    [DataContract]
    public class WorkspaceListServiceResult : NServiceCallResult
    {
        private List<Workspace> _workspaceList;

        [DataMember]
        public List<Workspace> Workspaces
        {
            get { return _workspaceList; }
            set { _workspaceList = value; }
        }

        public WorkspaceListServiceResult()
            : base(NServiceCallStatus.Succeed, string.Empty)
        { }

        public WorkspaceListServiceResult(List<Workspace> workspaceList)
            : base(NServiceCallStatus.Succeed, string.Empty)
        {
            // The list reference is stored without copying; null input leaves Workspaces null
            // while the status still says Succeed.
            Workspaces = workspaceList;
        }

        public WorkspaceListServiceResult(NServiceCallStatus status, string message)
            : base(status, message)
        { }
    }
}
