/*
 * Settings object for the SSO service, derived from NGlobalSettings. Each property carries an
 * NSetting attribute that gives its kind, a category that groups it and a Turkish display name.
 * Most properties are of the Text kind. The Password kind marks secrets, the ConnectionString and
 * HiddenConnectionString kinds pair a shown connection string with a hidden one, and TraceSetting
 * holds a nested NTraceSettings object.
 */
using Dorlevel.Framework.Mail.Common;

namespace Dorlevel.Framework.Settings
{
    /// <summary>
    /// The SSO service's application settings (kept by the SSO service as JSON, see
    /// NJsonSettingSerializer): addresses of the services, password rules, mail, proxy and
    /// Active Directory access, tracing.
    /// </summary>
    public class SsoAppSettings : NGlobalSettings
    {
        public SsoAppSettings()
        {
            // LoginTimeout is the only setting with a non-zero default (20); the other numbers
            // start at 0 and the booleans at false.
            LoginTimeout = 20;
        }

        [NSetting(NSettingType.Text, Category = "SSO", DisplayName = "SSO servis adresi")]
        public string SsoServiceAddr { get; set; }
        /// <summary>
        /// Flagged Readonly in its attribute, as is NtfCometServiceAddr in the notification group.
        /// </summary>
        [NSetting(NSettingType.Text, Category = "SSO", DisplayName = "SSO giriş adresi", Readonly = true)]
        public string SsoLoginAddress { get; set; }
        [NSetting(NSettingType.Text, Category = "SSO", DisplayName = "Lisans sunucusu")]
        public string LicenseServerUrl { get; set; }
        /// <summary>
        /// The kind is Text even though the property is an int; the other numeric, boolean and enum
        /// settings are also of the Text kind.
        /// </summary>
        [NSetting(NSettingType.Text, Category = "SSO", DisplayName = "Oturum zaman aşımı (dk)")]
        public int LoginTimeout { get; set; }
        [NSetting(NSettingType.Text, Category = "SSO", DisplayName = "Oturum değiştirmeye izin ver")]
        public bool EnableChangeSession { get; set; }

        /// <summary>
        /// Hidden through Visible = false and the HiddenConnectionString kind;
        /// DisplayConnectionString is its visible partner, in the same category and with the same
        /// display name.
        /// </summary>
        [NSetting(NSettingType.HiddenConnectionString, Category = "Veritabanı", DisplayName = "Bağlantı adresi", Visible = false)]
        public string ConnectionString { get; set; }
        [NSetting(NSettingType.ConnectionString, Category = "Veritabanı", DisplayName = "Bağlantı adresi")]
        public string DisplayConnectionString { get; set; }

        [NSetting(NSettingType.Text, Category = "Şifre", DisplayName = "En az şifre uzunluğu")]
        public int MinPasswordLength { get; set; }
        [NSetting(NSettingType.Text, Category = "Şifre", DisplayName = "Büyük/küçük harf duyarlı")]
        public bool PassCaseSensivity { get; set; }
        [NSetting(NSettingType.Text, Category = "Şifre", DisplayName = "Şifre tekrar aralığı")]
        public int PassRepeatInterval { get; set; }
        [NSetting(NSettingType.Text, Category = "Şifre", DisplayName = "Özel karakter zorunlu")]
        public bool PassSpecialCharacters { get; set; }

        [NSetting(NSettingType.Text, Category = "Active Directory", DisplayName = "Etki alanı")]
        public string ActiveDirectoryDomainName { get; set; }
        [NSetting(NSettingType.Text, Category = "Active Directory", DisplayName = "Kullanıcı")]
        public string ActiveDirectoryUsername { get; set; }
        /// <summary>
        /// The Password kind, also used for MailUserPass and ProxyPassword, is what sets these
        /// three secrets apart from ordinary text here.
        /// </summary>
        [NSetting(NSettingType.Password, Category = "Active Directory", DisplayName = "Şifre")]
        public string ActiveDirectoryUserPassword { get; set; }
        [NSetting(NSettingType.Text, Category = "Active Directory", DisplayName = "Organizasyon birimi")]
        public string ActiveDirectoryOrgUnit { get; set; }

        [NSetting(NSettingType.Text, Category = "E-posta", DisplayName = "Gönderen")]
        public string MailFrom { get; set; }
        [NSetting(NSettingType.Text, Category = "E-posta", DisplayName = "Kullanıcı")]
        public string MailUserName { get; set; }
        [NSetting(NSettingType.Password, Category = "E-posta", DisplayName = "Şifre")]
        public string MailUserPass { get; set; }
        [NSetting(NSettingType.Text, Category = "E-posta", DisplayName = "SMTP sunucusu")]
        public string MailSmtpAddr { get; set; }
        [NSetting(NSettingType.Text, Category = "E-posta", DisplayName = "Port")]
        public int MailServerPort { get; set; }
        [NSetting(NSettingType.Text, Category = "E-posta", DisplayName = "SSL")]
        public bool MailSsl { get; set; }
        /// <summary>
        /// Starts as the first member of MailClientType until a value is loaded.
        /// </summary>
        [NSetting(NSettingType.Text, Category = "E-posta", DisplayName = "E-posta istemcisi")]
        public MailClientType DefaultMailClient { get; set; }

        [NSetting(NSettingType.Text, Category = "Bildirim", DisplayName = "Bildirim servisi")]
        public string NtfServiceAddr { get; set; }
        [NSetting(NSettingType.Text, Category = "Bildirim", DisplayName = "Comet servisi", Readonly = true)]
        public string NtfCometServiceAddr { get; set; }

        [NSetting(NSettingType.Text, Category = "Proxy", DisplayName = "Varsayılan proxy")]
        public bool UseDefaultProxy { get; set; }
        [NSetting(NSettingType.Text, Category = "Proxy", DisplayName = "Adres")]
        public string ProxyAddress { get; set; }
        [NSetting(NSettingType.Text, Category = "Proxy", DisplayName = "Kullanıcı")]
        public string ProxyUsername { get; set; }
        [NSetting(NSettingType.Password, Category = "Proxy", DisplayName = "Şifre")]
        public string ProxyPassword { get; set; }

        [NSetting(NSettingType.Text, Category = "Servisler", DisplayName = "Rapor servisi")]
        public string ReportServiceAddr { get; set; }
        [NSetting(NSettingType.Text, Category = "Servisler", DisplayName = "Doküman servisi")]
        public string DocumentServiceAddr { get; set; }
        [NSetting(NSettingType.Text, Category = "Servisler", DisplayName = "Log servisi")]
        public string HDLogServiceAddr { get; set; }

        /// <summary>
        /// Not created by the constructor, so it is null until it is set or loaded;
        /// NAppConfigSettingSerializer would write it as JSON because it is not a simple type.
        /// </summary>
        [NSetting(NSettingType.TraceSetting, Category = "İzleme", DisplayName = "İzleme ayarları")]
        public NTraceSettings TraceSettings { get; set; }
    }
}
