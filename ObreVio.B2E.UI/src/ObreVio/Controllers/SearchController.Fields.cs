/*
 * Holds the search controller's REST client, kept readonly after construction.
 */
using ObreVio.Services.Client;

namespace ObreVio.Controllers
{
    public partial class SearchController
    {
        private readonly RestServiceClient client;
    }
}
