/*
 * Base controller for the HR screens: it holds a REST client and logger, shares view defaults,
 * notification and pop-up helpers, and turns Kendo grid requests into web API query parameters. It
 * also encrypts and decrypts values by attribute as they pass in and out of actions. On the way
 * in, OnActionExecuting replaces each string argument marked with LDecryptionAttribute before the
 * action runs. On the way out, the View and Json overrides walk the model with
 * encryptSubProperties and fill each string property marked with LEncryptionAttribute from the
 * property it names, recursing into collections and IHRDTO objects.
 */
using ObreVio.Lib.Helpers.General;
using Kendo.Mvc;
using Kendo.Mvc.UI;
using ObreVio.Services.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using ObreVio.B2E.UI.Extensions;
using ObreVio.B2E.UI.Helpers;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Domain.General;
using ObreVio.Objects.Enums.Notification;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Enums;
using ObreVio.Resources;

namespace ObreVio.B2E.UI.Controllers.HRController
{
    public abstract partial class LHrController : Controller
    {
        /// <summary>
        /// Each controller instance builds its own REST client, which every service call in these
        /// controllers uses.
        /// </summary>
        public LHrController(ILogger logger)
        {
            client = new RestServiceClient();
            _logger = logger;
        }

        #region "View Bag Properties"
        /// <summary>
        /// [ViewData] copies the property value into ViewData for the view; the base returns an
        /// empty title and derived controllers override it.
        /// </summary>
        [ViewData]
        public virtual string PageTitle
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Off by default; a derived controller overrides it to show the add-leave button.
        /// </summary>
        [ViewData]
        public virtual bool IsAddLeaveButtonEnable
        {
            get
            {
                return false;
            }
        }

        [ViewData]
        public virtual bool IsAddSuggestionButtonEnable
        {
            get
            {
                return false;
            }
        }

        public PopUpDTO PopUp
        {
            get
            {
                return _popUp;
            }
        }
        #endregion

        #region "Notifications"
        /// <summary>
        /// Each Add method creates the list on first use, appends one entry and rewrites the whole
        /// list into TempData under "Notifications", so the next request sees every message added
        /// so far, not just the last one.
        /// </summary>
        public void AddNotification(string message, string type)
        {
            if (Notifications == null)
            {
                Notifications = new List<NotificationDTO>();
            }
            Notifications.Add(new NotificationDTO()
            {
                Message = message,
                Type = type
            });
            TempData.Put<IList<NotificationDTO>>("Notifications", GetNotifications());
        }
        public void AddSuccessNotification(string message)
        {
            if (Notifications == null)
            {
                Notifications = new List<NotificationDTO>();
            }
            Notifications.Add(new NotificationDTO()
            {
                Message = message,
                Type = "success"
            });
            TempData.Put<IList<NotificationDTO>>("Notifications", GetNotifications());
        }
        public void AddErrorNotification(string message)
        {
            if (Notifications == null)
            {
                Notifications = new List<NotificationDTO>();
            }
            Notifications.Add(new NotificationDTO()
            {
                Message = message,
                Type = "error"
            });
            TempData.Put<IList<NotificationDTO>>("Notifications", GetNotifications());
        }
        public void AddWarningNotification(string message)
        {
            if (Notifications == null)
            {
                Notifications = new List<NotificationDTO>();
            }
            Notifications.Add(new NotificationDTO()
            {
                Message = message,
                Type = "warning"
            });
            TempData.Put<IList<NotificationDTO>>("Notifications", GetNotifications());
        }
        public IList<NotificationDTO> GetNotifications()
        {
            return Notifications;
        }
        #endregion
        #region PopUp
        /// <summary>
        /// Uses a width of "600" and a height of "4%".
        /// </summary>
        public void SetPopUp(string title, string url)
        {
            SetPopUp(title, url, "600", "4%");
        }
        public void SetPopUp(string title, string url, string width, string height)
        {
            _popUp = new PopUpDTO()
            {
                Title = title,
                Url = url,
                Width = width,
                Height = height
            };
            // Stored in TempData as well as in the field, so the pop-up is still available after a
            // redirect.
            TempData.Put<PopUpDTO>("PopUp", _popUp);
        }
        #endregion
        #region Common Methods

        /// <summary>
        /// The tab's notification types are sent as a JSON body on a GET request, and the
        /// response's ResultObject is cast straight to int.
        /// </summary>
        public async Task<int> GetUnreadNotificationCountByTab(ModuleEnum module, int tabId)
        {
            var notificationTypeList = NotificationHelper.DetermineNotificationTypesByTab(module, tabId);
            var webApiTest = new Services.Client.WebApiTestUtils();
            var authenticationHeaderParams = webApiTest.GetAuthenticationHeaderParams(HttpContext.Session);
            string json = await Task.Run(() => JsonConvert.SerializeObject(notificationTypeList));
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            var parameterUnreadCount = new RestRequestParameter(TestConstants.WebApiURL + "/api/v1/b2enotification/unread_count_by_tab"
                                    , HttpMethod.Get, null, content, authenticationHeaderParameters: authenticationHeaderParams);
            var serviceCallResponse = await client.CallRestServiceAsync<int>(parameterUnreadCount);
            var result = (int)serviceCallResponse.ResultObject;
            return result;
        }
        /// <summary>
        /// Builds the web api query from a grid request: limit is the page size and offset is the
        /// number of rows to skip before the grid's one-based page, so page 3 of 20 sends limit=20
        /// and offset=40.
        /// </summary>
        public Dictionary<string, List<string>> SetParametersWithPaging(Kendo.Mvc.UI.DataSourceRequest request, Dictionary<string, List<string>> parameters = null, string filter = null)
        {
            var webApiParameter = new Dictionary<string, List<string>>();
            webApiParameter.Add("limit", new List<string> { request.PageSize.ToString() });
            webApiParameter.Add("offset", new List<string> { ((request.Page - 1) * request.PageSize).ToString() });
            webApiParameter.Add("withcount", new List<string> { true.ToString() }); //Web api returns total data with count.
            if (!String.IsNullOrEmpty(filter))
            {
                // Kendo filter operators are renamed to the web API's before sending.
                webApiParameter.Add("filter", new List<string> { GetFilterString(filter) });
            }
            //Web api support single sort column in web api 
            //Sort by the first sorted column.
            if (request.Sorts.Count > 0)
            {
                // Only the first sort is sent; its column goes under the key "sort" when ascending
                // and under "desc" for any other direction.
                webApiParameter.Add(request.Sorts.FirstOrDefault().SortDirection == Kendo.Mvc.ListSortDirection.Ascending ? "sort" : "desc", new List<string> { request.Sorts.FirstOrDefault().Member});
            }
            if (request.Groups.Count > 0)
            {
                // Groups are passed as one JSON string value.
                webApiParameter.Add("group", new List<string> { request?.Groups?.ToJsonString()});
            }
            if (parameters != null)
            {
                // Caller parameters are added last; Dictionary.Add throws if a key repeats one
                // already present, such as "limit" or "filter".
                foreach (var parameter in parameters)
                {
                    webApiParameter.Add(parameter.Key, parameter.Value);
                }
            }
            return webApiParameter;
        }
        private string GetFilterString(string filter)
        {
            // For example "Name~contains~'ali'" becomes "Name~substringof~'ali'" and "Age~gte~30"
            // becomes "Age~ge~30".
            return filter.Replace("~neq~", "~ne~").Replace("~gte~", "~ge~").Replace("~lte~", "~le~").Replace("~contains~", "~substringof~");
        }

        protected string GetCacheKeyWithSessionId(string cacheKey)
        {
            // Prefixes the key with the session id so each session gets its own cache entry, e.g.
            // session "abc" and key "Leaves" give "abc-Leaves".
            return string.Format("{0}-{1}", HttpContext.Session.Id, cacheKey);
        }

        public override void OnActionExecuting(ActionExecutingContext context)
        {
            var actionDescriptor = context.ActionDescriptor as Microsoft.AspNetCore.Mvc.Controllers.ControllerActionDescriptor;
            var methodInfo = (MethodInfo)actionDescriptor.MethodInfo;
            var methodParameters = methodInfo.GetParameters();
            // Only parameters carrying LDecryptionAttribute whose bound argument is a non-null
            // string are replaced; other types and missing arguments are left as they are.
            foreach (var item in methodParameters)
            {
                var isEncrpted = Attribute.IsDefined(item, typeof(LDecryptionAttribute));
                if (isEncrpted && context.ActionArguments.ContainsKey(item.Name)
                    && context.ActionArguments[item.Name]?.GetType() == typeof(String))
                {
                    string encText = context.ActionArguments[item.Name].ToString();
                    context.ActionArguments[item.Name] = LEncryption.GetAes(encText); // Decrypted
                }
            }
            // Runs after the replacement so the action receives the decrypted value.
            base.OnActionExecuting(context);
        }

        public override ViewResult View(object data)
        {
            // Any exception while encrypting is logged and the view is still rendered with the
            // data as it stands at that point, possibly partly encrypted.
            try
            {
                data = encryptSubProperties(data);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Exception at View override");

            }
            return base.View(data);
        }

        public override JsonResult Json(object data)
        {
            // As in View, a failure while encrypting is logged and the JSON is still returned.
            try
            {
                data = encryptSubProperties(data);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Exception at Json override");

            }
            return base.Json(data);
        }

        /// <summary>
        /// Changes the object in place and returns the same reference; only properties without
        /// index parameters are visited.
        /// </summary>
        private object encryptSubProperties(object data)
        {
            if (data == null) return data;
            var t = data.GetType();
            if (t.IsClass)
            {
                IEnumerable<PropertyInfo> pList = t.GetProperties().Where(p => p.GetIndexParameters().Length == 0);
                foreach (var item in pList)
                {
                    // Nullable value-type properties holding null are skipped.
                    if (Nullable.GetUnderlyingType(item.PropertyType) != null && item.GetValue(data, null) == null)
                    {
                        continue;
                    }
                    // Skips properties whose type is the containing type or related to it by
                    // assignment, which keeps parent or self references from recursing without
                    // end.
                    if(!item.PropertyType.IsAssignableFrom(t) && !t.IsAssignableFrom(item.PropertyType))
                    {
                        // String is tested before IEnumerable because string itself implements
                        // IEnumerable.
                        if (item.PropertyType == typeof(string))
                        {
                            var isEncrpted = Attribute.IsDefined(item, typeof(LEncryptionAttribute));
                            if (isEncrpted)
                            {
                                // The attribute names another property on the same object; that
                                // property's value is encrypted and written into this one, so a
                                // null source value throws and ends up in the View/Json catch.
                                string targetParameterName = item.GetCustomAttributes<LEncryptionAttribute>(true).First().targetParameterName;
                                string parameterText = data.GetType().GetProperty(targetParameterName).GetValue(data, null).ToString();
                                string encText = LEncryption.GetAes(parameterText, true);
                                item.SetValue(data, encText);
                            }
                        }
                        else if (item.PropertyType == typeof(System.Collections.IEnumerable) || item.PropertyType.GetInterfaces().Contains(typeof(System.Collections.IEnumerable)))
                        {
                            // The cast to IEnumerable<object> gives null for collections of value
                            // types, so only collections of reference types are visited.
                            var itemCollection = item.GetValue(data) as IEnumerable<object>;
                            if (itemCollection != null && itemCollection.Count() > 0)
                            {
                                // Each element's properties are encrypted in place by the
                                // recursive call; ToList only forces the lazy Select to run.
                                itemCollection.Select(c =>
                                {
                                    //Recursive
                                    c = encryptSubProperties(c);
                                    return c;
                                }).ToList();
                            }
                        }
                        else if (item.PropertyType.IsClass && item.PropertyType.GetInterfaces().Contains(typeof(IHRDTO)))
                        {
                            var itemObject = item.GetValue(data, null);
                            if (itemObject != null)
                            {
                                item.SetValue(data, encryptSubProperties(itemObject));
                            }
                        }
                    }
                }
            }
            return data;
        }
        #endregion
    }
}
