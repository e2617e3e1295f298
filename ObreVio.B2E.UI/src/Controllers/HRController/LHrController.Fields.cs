using System.Collections.Generic;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using ObreVio.B2E.UI.Controllers.Converters;
using ObreVio.B2E.UI.CustomLocalizationServices;
using ObreVio.Objects.Domain.General;
using ObreVio.Objects.UI;
using ObreVio.Services.Client;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    /// <summary>
    /// The fields that the controllers set in their constructors and read in their actions.
    /// </summary>
    public abstract partial class LHrController
    {
        protected RestServiceClient client;
        protected ILogger _logger;
        protected IControllerLocalizerService _localizer;
        protected PagedResultToDataSourceResultConverter _pagedResultToDataSourceResultConverter;
        protected IHostingEnvironment _hostingEnvironment;
        protected IMemoryCache _cache;
        protected AppSettings _appSettings;
        protected IHttpContextAccessor _accessor;
        protected IList<NotificationDTO> Notifications;
        protected PopUpDTO _popUp;

        /// <summary>The icon of the page's menu item; each controller names its own.</summary>
        [Microsoft.AspNetCore.Mvc.ViewData]
        public virtual string IconClass => string.Empty;
    }
}
