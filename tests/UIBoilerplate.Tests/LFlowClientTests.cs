/*
 * Runs LFlowClient against an LFlowServerStandIn that the using block starts and disposes. The
 * calls chain: Login's token supplies the access token for GetLFlowUserInfo and is passed whole to
 * getWorkflow for storage 200.
 */
using Dorlevel.HR.DTO.LFlow;
using Dorlevel.HR.RestAdapter.LFLow;
using LFlowServer;
using Xunit;

namespace UIBoilerplate.Tests
{
    public class LFlowClientTests
    {
        [Fact]
        public void EachCall_ReturnsWhatTheWorkflowServerAnswered()
        {
            using (var server = new LFlowServerStandIn())
            {
                var client = new LFlowClient();
                Assert.Equal("<SECURITY_ID>", client.GetSecurityInfo(server.Url).SecurityId);
                var token = client.Login(new LFlowRestLoginRequestDTO(), server.Url);
                Assert.Equal("<SECURITY_ID>", client.GetLFlowUserInfo(token.AccessToken, server.Url).ClientId);
                var workflow = client.getWorkflow(token, server.Url, 200);
                // Workflow id, storage id and form name are compared together as one tuple.
                Assert.Equal((1, 200, "Expense claim"), (workflow.WorkflowId, workflow.StorageId, workflow.FormName));
            }
        }
    }
}
