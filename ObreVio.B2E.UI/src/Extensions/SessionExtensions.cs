/*
 * Keeps three per-user objects in the ASP.NET Core session as JSON strings under fixed keys, and
 * reads them back. Each getter falls back to a newly built default when its key is absent, but
 * does not store that default, so it is rebuilt on every read until the matching setter saves a
 * value. The setters reject unassigned objects with ArgumentNullException. Because session values
 * are copies, changes to a returned object persist only after it is passed back to its setter.
 */
using ObreVio.Objects.Configuration;
using ObreVio.Lib.Extensions;
using Microsoft.AspNetCore.Http;
using ObreVio.B2E.UI.Helpers;
using ObreVio.B2E.UI.Models;
using ObreVio.Objects.UI.ViewData;
using Newtonsoft.Json;
using ObreVio.B2E.UI.Configuration;

namespace ObreVio.B2E.UI.Extensions
{
    public static class SessionExtensions
    {
        public static ViewDataHelper GetViewDataHelper(this ISession session)
        {
            var viewDataHelper = session.GetString("ViewDataHelper");

            if (viewDataHelper != null)
            {
                // A stored string that isn't valid JSON makes Json.NET throw; there is no fallback
                // to the default here.
                return JsonConvert.DeserializeObject<ViewDataHelper>(viewDataHelper);
            }

            var defaultViewDataHelper = new ViewDataHelper();
            // The default wraps an empty B2EViewData, and Init reloads its tab state.
            defaultViewDataHelper.Init(new B2EViewData());

            return defaultViewDataHelper;
        }

        public static void SetViewDataHelper(this ISession session, ViewDataHelper viewDataHelper)
        {
            if (viewDataHelper.NotAssigned())
            {
                throw new System.ArgumentNullException(nameof(viewDataHelper));
            }

            session.SetString("ViewDataHelper", JsonConvert.SerializeObject(viewDataHelper));
        }

        public static HRPageLinkConfigurator GetPageLinkConfigurator(this ISession session)
        {
            var configurator = session.GetString("PageLinkConfigurator");

            if (configurator != null)
            {
                // A deserialized configurator is returned without calling Initialize; only the
                // default is initialized.
                var deserializedConfigurator = JsonConvert.DeserializeObject<HRPageLinkConfigurator>(configurator);
                return deserializedConfigurator;
            }

            var defaultConfigurator = new HRPageLinkConfigurator();
            defaultConfigurator.Initialize(session);

            return defaultConfigurator;
        }

        public static void SetPageLinkConfigurator(this ISession session, HRPageLinkConfigurator pageLinkConfigurator)
        {
            if (pageLinkConfigurator.NotAssigned())
            {
                throw new System.ArgumentNullException(nameof(pageLinkConfigurator));
            }

            session.SetString("PageLinkConfigurator", JsonConvert.SerializeObject(pageLinkConfigurator));
        }

        public static LogonHRDetail GetLogonHRDetail(this ISession session)
        {
            var logonHrDetail = session.GetString("LogonHRDetail");

            if (logonHrDetail != null)
            {
                return JsonConvert.DeserializeObject<LogonHRDetail>(logonHrDetail);
            }

            // A missing entry gives an empty LogonHRDetail instead of null.
            return new LogonHRDetail();
        }

        public static void SetLogonHRDetail(this ISession session, LogonHRDetail logonHrDetail)
        {
            if (logonHrDetail.NotAssigned())
            {
                throw new System.ArgumentNullException(nameof(logonHrDetail));
            }

            session.SetString("LogonHRDetail", JsonConvert.SerializeObject(logonHrDetail));
        }
    }
}
