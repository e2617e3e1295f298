/*
 * Holds the string keys and Turkish message templates that the report business layer uses. All of
 * them are compile-time constants visible only inside this assembly.
 */
namespace Dorlevel.Services.Report.Business.Constants
{
    internal static class StringConstants
    {
		/// <summary>
		/// Each value is matched as exact text wherever it serves as a key, so changing a value
		/// changes the key. The identifier and its value can differ, as SsoUserId shows.
		/// </summary>
		internal const string WorkspaceId = "WorkspaceId";
        internal const string DocumentId = "DocumentId";
		internal const string Name = "Name";
		internal const string NextId = "NextId";
		internal const string Id = "Id";
		internal const string UserId = "UserId";
		internal const string GroupId = "GroupId";
		/// <summary>
		/// The value is "SsoId", not "SsoUserId", so anything that looks this key up must use the
		/// shorter text.
		/// </summary>
		internal const string SsoUserId = "SsoId";
		internal const string DropdownId = "DropdownId";
		internal const string MasterId = "MasterId";
		internal const string AccessRightId = "AccessRightId";
		internal const string IsActive = "IsActive";
		internal const string UpdateUserId = "UpdateUserId";
		internal const string CreateDate = "CreateDate";
		internal const string UpdateDate = "UpdateDate";
		internal const string StateId = "StateId";
		internal const string PermissionCreate = "PermissionCreate";
        internal const string PermissionView = "PermissionView";
        internal const string PermissionUpdate = "PermissionUpdate";
        internal const string PermissionDelete = "PermissionDelete";

		/// <summary>
		/// These are composite-format templates for string.Format, and {0} takes a document number.
		/// string.Format throws a FormatException if it is given fewer arguments than the
		/// placeholders used.
		/// </summary>
		internal const string IdDocumentNotFount = "{0} nolu döküman bulunamadı";
        internal const string IdDocumentUpdateMode = "{0} nolu döküman düzenleme modunda";
        internal const string DocumentServiceGuid = "DocumentServiceGuid";
        /// <summary>
        /// EventLogManager writes this same log name and the ExceptionFormat text as its own
        /// literals, so changing either value here must be repeated there.
        /// </summary>
        internal const string EventLogApplication = "Dorlevel Service Events";
        internal const string ExceptionFormat = "Hata Mesajı : {0}\r\n\r\nStackTrace : {1}";
        internal const string DorlevelDocumentServiceLogEvents = "Dorlevel Document Service Log Event";
        /// <summary>
        /// {0} takes an SSO user id and {1} takes an operation word such as Add or Delete from
        /// below.
        /// </summary>
        internal const string ThrowPermissionString = "{0} Sso id'li kullanıcının doküman {1} yetkisi olmadığı için, bu işlem yapılamaz";
        internal const string Add = "Ekleme";
        internal const string Update = "Güncelleme";
        internal const string View = "Görüntüleme";
        internal const string Delete = "Silme";
	}
}
