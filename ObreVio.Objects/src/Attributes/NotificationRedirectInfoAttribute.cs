using ObreVio.Objects.Enums.Notification;
using System;

namespace ObreVio.Objects.Attributes
{
    /// <summary>
    /// Describes where a notification click should go. Only one of tab selection or focus is ever
    /// set, because each is set by a different constructor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class NotificationRedirectInfoAttribute : Attribute
    {
        /// <summary>
        /// Notification'un yönlendirileceği action
        /// </summary>
        public string Action { get; private set; }

        /// <summary>
        /// Notification'un yönlendirileceği controller
        /// </summary>
        public string Controller { get; private set; }

        /// <summary>
        /// Notification'un yönlendirileceği module
        /// </summary>
        public ModuleEnum Module { get; private set; }

        /// <summary>
        /// Yönlendirilen boş ekranda ilgili seçili tab'ın index'ini vermeye yarar.
        /// Örnek: Edit ekranı;
        ///         0. tab'ı => Temel Bilgiler
        ///         1. tab'ı => İş Sözleşme Bilgileri
        /// Şeklinde olduğu taktirde SelectedTabIndex 0 gönderilirse, 1. tabı(Temel Bilgiler) açar.
        /// </summary>
        public int SelectedTabIndex { get; private set; }

        /// <summary>
        /// Yönlendirilen boş ekranda ilgili Html elementin id'sine odaklanılmasına yarar.
        /// </summary>
        public string FocusHtmlId { get; private set; }

        /// <summary>
        /// Tab'lı ekranlar için düz ekrana yönlendirildiğinde hangi tab'ın seçilmesi gerektiğini belirtmek için kullanılır.
        /// </summary>
        public bool HasTab { get; private set; }

        /// <summary>
        /// Düz ekrana yönlendirildiğinde ilgili Html elementine focus edilmesini belirtmek için kullanılır.
        /// </summary>
        public bool HasFocus { get; private set; }

        /// <summary>
        /// With this constructor HasTab and HasFocus stay false, and SelectedTabIndex defaults to
        /// 0.
        /// </summary>
        public NotificationRedirectInfoAttribute(string action, string controller, ModuleEnum module)
        {
            Action = action;
            Controller = controller;
            Module = module;
        }

        /// <summary>
        /// HasFocus is set here so that consumers can tell a real focus target from an unset one.
        /// </summary>
        public NotificationRedirectInfoAttribute(string action, string controller, ModuleEnum module, string focusHtmlId)
        {
            Action = action;
            Controller = controller;
            Module = module;
            FocusHtmlId = focusHtmlId;
            HasFocus = true;

        }

        /// <summary>
        /// HasTab separates an explicit tab 0 from the default 0.
        /// </summary>
        public NotificationRedirectInfoAttribute(string action, string controller, ModuleEnum module, int selectedTabIndex)
        {
            Action = action;
            Controller = controller;
            Module = module;
            SelectedTabIndex = selectedTabIndex;
            HasTab = true;
        }
    }
}
