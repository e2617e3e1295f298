using System;

namespace ObreVio.Objects.Attributes
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class NotificationRedirectPopUpInfoAttribute : Attribute
    {
        /// <summary>
        /// Pop-up'ın title'ı.
        /// </summary>
        public string Title { get; private set; }

        /// <summary>
        /// Notification'un yönlendirileceği action.
        /// </summary>
        public string Action { get; private set; }

        /// <summary>
        /// Notification'un yönlendirileceği controller.
        /// </summary>
        public string Controller { get; private set; }

        /// <summary>
        /// Notification'un yönlendirileceği action'a gidebilmek için gerekli querystringleri içerir. Format: "urlParamName,urlParamValue;urlParamName,urlParamValue".
        /// </summary>
        public string UrlParamString { get; private set; }

        /// <summary>
        /// Pop-up'ın ekrana açıldığındaki genişlik değeri. Default değer: 600
        /// </summary>
        public string Width { get; private set; }

        /// <summary>
        /// Pop-up'ın ekrana açıldığındaki yükseklik değeri. Default değer: 4%
        /// </summary>
        public string Height { get; private set; }

        /// <summary>
        /// The defaults are a width of "600" and a height of "4%", both given as strings. An empty
        /// urlParamString means no query values are passed.
        /// </summary>
        public NotificationRedirectPopUpInfoAttribute(string title, string action, string controller, string urlParamString = "", string width = "600", string height = "4%")
        {
            Title = title;
            Action = action;
            Controller = controller;
            UrlParamString = urlParamString;
            Width = width;
            Height = height;
        }
    }
}
