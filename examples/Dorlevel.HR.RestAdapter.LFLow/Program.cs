/*
 * Starts a local LFlow server and calls each LFlowClient operation against its Url in turn,
 * printing every result as JSON. It ends by reporting how many tokens the server still holds after
 * logout.
 */
using System;
using Dorlevel.HR.DTO.LFlow;
using Dorlevel.HR.RestAdapter.LFLow;
using LFlowServer;
using Newtonsoft.Json;

namespace LFlowClientExample
{
    /// <summary>
    /// Calls each operation of LFlowClient against a local stand-in of the workflow server.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // The using block disposes the server when the block ends, even if one of the calls
            // throws.
            using (var server = new LFlowServerStandIn())
            {
                var client = new LFlowClient();
                var url = server.Url;

                Console.WriteLine("security info: " + JsonConvert.SerializeObject(client.GetSecurityInfo(url)));
                // This token is reused by every call that follows. User info takes only its
                // AccessToken, while the menu, workflow and logout calls take the whole token.
                var token = client.Login(new LFlowRestLoginRequestDTO(), url);
                Console.WriteLine("login: " + JsonConvert.SerializeObject(token));
                Console.WriteLine("user: " + JsonConvert.SerializeObject(client.GetLFlowUserInfo(token.AccessToken, url)));
                Console.WriteLine("menu: " + JsonConvert.SerializeObject(client.getFormMenu(token, url, "menu")));
                Console.WriteLine("workflow: " + JsonConvert.SerializeObject(client.getWorkflow(token, url, 100)));
                client.Logout(token, url);
                // The count is read after Logout, so it shows whether logging out released the
                // token.
                Console.WriteLine("logged out; tokens the server still holds: " + server.TokenCount);
            }
        }
    }
}
