/*
 * Supplies fixed Turkish status texts for the database settings page as read-only properties; each
 * getter returns the same literal every time, whatever the current UI culture, so changing a text
 * means editing the code here.
 */
namespace Dorlevel.Services.Setup.BA.Properties
{
    /// <summary>The texts of the database settings page: one line per database and table it checks.</summary>
    internal static class Resources
    {
        /// <summary>
        /// Most properties come in pairs for one database or table, one named Found and one named
        /// CouldNotBeFoundWillBeCreated or similar.
        /// </summary>
        internal static string LdfFile { get { return "Veritabanı Dosyası :"; } }
        internal static string DorlevelDbFound { get { return "Dorlevel veritabanı bulundu."; } }
        internal static string DorlevelDbCouldNotBeFoundWillBeCreated { get { return "Dorlevel veritabanı bulunamadı, oluşturulacak."; } }
        internal static string NetDocumentDbCouldNotBeFoundWillBeCreated { get { return "NetDocument veritabanı bulunamadı, oluşturulacak."; } }
        internal static string SsoUserTableFound { get { return "SsoUser tablosu bulundu."; } }
        /// <summary>
        /// Property names such as SsoUserTableCouldBotBeFoundWillBeCreated and
        /// NtfMessagesTableFouns stand as written, so every caller must use the same spelling.
        /// </summary>
        internal static string SsoUserTableCouldBotBeFoundWillBeCreated { get { return "SsoUser tablosu bulunamadı, oluşturulacak."; } }
        internal static string SsoUserAppTableFound { get { return "SsoAppUser tablosu bulundu."; } }
        internal static string SsoUserAppTableCouldBotBeFoundWillBeCreated { get { return "SsoAppUser tablosu bulunamadı, oluşturulacak."; } }
        internal static string SsoUserPassTableFound { get { return "SsoUserPass tablosu bulundu."; } }
        internal static string SsoUserPassTableCouldBotBeFoundWillBeCreated { get { return "SsoUserPass tablosu bulunamadı, oluşturulacak."; } }
        internal static string DorlevelInfoTableFound { get { return "DorlevelInfo tablosu bulundu."; } }
        internal static string DorlevelInfoTableCouldBotBeFoundWillBeCreated { get { return "DorlevelInfo tablosu bulunamadı, oluşturulacak."; } }
        internal static string NtfMessagesTableFouns { get { return "NtfMessages tablosu bulundu."; } }
        internal static string NtfMessagesTableCouldBotBeFoundWillBeCreated { get { return "NtfMessages tablosu bulunamadı, oluşturulacak."; } }
    }
}
