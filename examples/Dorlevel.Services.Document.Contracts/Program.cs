/*
 * Runs one end-to-end pass against the document service as a console program, where each step
 * feeds the next: every call after sign-in carries the signed-in user's Id, the workspace Id comes
 * from listing workspaces, and the document Id comes from listing that workspace. A failed call
 * ends the process with exit code 1 and writes the service's message to standard error. Check does
 * this for steps whose results are not otherwise used.
 */
using System;
using System.Linq;
using System.Text;
using Dorlevel.Framework.Service;
using Dorlevel.Services.Document.Contracts.Client;
using Dorlevel.Services.Document.Contracts.DTOs;
using Dorlevel.Services.Document.Contracts.Entities;
using Dorlevel.Services.Document.Contracts.Enums;
using Dorlevel.Services.Document.Contracts.ServiceRequests;

namespace DocumentClientExample
{
    /// <summary>
    /// Signs in, makes a workspace, stores a document, checks a new version in and searches for it through
    /// DocumentServiceClient. Arguments: user name and password (default user/user).
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var client = DocumentServiceClient.Instance();
            // Missing arguments fall back to "user". A single argument sets only the user name and
            // leaves the password as "user".
            var login = client.Login(args.Length > 0 ? args[0] : "user", args.Length > 1 ? args[1] : "user");
            if (login.Status != NServiceCallStatus.Succeed) return Fail(login);
            var me = login.User.Id;
            Console.WriteLine("signed in: " + login.User.Name);

            // The second-resolution timestamp keeps runs apart, so the lookup by name below finds
            // this run's workspace. Two runs in the same second would share a name.
            var name = "Example " + DateTime.Now.ToString("yyyyMMddHHmmss");
            Check(client.CreateOrUpdateWorkspace(new Workspace { Name = name, DisplayName = name }, me));
            // The create call's result is only checked for success, so the workspace is found
            // again by listing. First throws if it is not there.
            var workspace = client.GetWorkSpaces(me).Workspaces.First(w => w.Name == name);
            Console.WriteLine("workspace: " + workspace.Id + " " + workspace.Path);

            Check(client.CreateNewDocument(new CreateDocumentRequest
            {
                WorkspaceId = workspace.Id.Value, Name = "Contract", FileName = "contract.txt", Tag = "legal",
                VersionMaskType = VersionMaskTypes.MajorMinor, Content = Encoding.UTF8.GetBytes("first draft")
            }, me));
            // The workspace was just made, so Single expects exactly this one document and throws
            // if the list holds none or several.
            var document = client.GetDocuments(new GetDocumentListRequest { WorkspaceId = workspace.Id }, me).DocumentList.Single();
            // The check-out must come before the check-in below, which adds version 1.1 with the
            // new content.
            Check(client.CheckOutDocument(document.Id.Value, me));
            Check(client.CheckInDocument(new CheckInDocumentRequest
            {
                DocumentId = document.Id, MajorVersion = 1, MinorVersion = 1, Description = "signed", Content = Encoding.UTF8.GetBytes("signed contract")
            }, me));
            // Prints every change set with its content, making one content request per change set.
            foreach (var changeSet in client.GetDocumentChangeSets(document.Id.Value).ChangeSets)
                Console.WriteLine("version " + changeSet.Version + ": " + Encoding.UTF8.GetString(client.GetDocumentContent(changeSet.Id.Value).DocumentContent.DocumentContent));

            // The content criterion is joined by & with the tag criterion negated by ~. The stored
            // document's tag "legal" does not start with "draft".
            var found = client.FindDocuments(new SearchDocumentRequest
            {
                SearchWorkspaceIds = new[] { workspace.Id.Value },
                SearchCriteria = new DocumentSearchCriteria(CriteriaFields.Content, CriteriaTypes.Include, "signed")
                                 & ~new DocumentSearchCriteria(CriteriaFields.Tag, CriteriaTypes.StartWith, "draft")
            });
            // The search result is used below, so its status is tested here rather than through
            // Check.
            if (found.Status != NServiceCallStatus.Succeed) return Fail(found);
            foreach (var hit in found.FindList) Console.WriteLine("found: " + hit.Name + " " + hit.FileName + " version " + hit.Version);
            return 0;
        }

        private static void Check(NServiceCallResult result)
        {
            // Environment.Exit ends the process at once with the code Fail returns, so no later
            // step in Main runs.
            if (result.Status != NServiceCallStatus.Succeed) Environment.Exit(Fail(result));
        }

        private static int Fail(NServiceCallResult result)
        {
            // Writes the message and returns exit code 1, so a caller can either return it from
            // Main or pass it to Environment.Exit.
            Console.Error.WriteLine("failed: " + result.Message);
            return 1;
        }
    }
}
