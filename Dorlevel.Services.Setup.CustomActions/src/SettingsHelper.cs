/*
 * Recovers existing SSO service settings for an upgrade and holds them, together with defaults, in
 * public static fields. The static constructor seeds default SSO, notification, workflow service
 * and workflow designer settings. GetSettings reads the connection string and service address from
 * the installed SSO service's config file, derives Port and picks SqlServerOperations or
 * OracleOperations. It then builds settings from the legacy Settings.config through
 * ConvertOldSettings; when the database already holds SSO application settings, those stored
 * values and the notification settings replace the converted ones. The XML classes at the end map
 * the legacy Settings.config layout for XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Linq;
using System.Xml.Serialization;
using Microsoft.Deployment.WindowsInstaller;
using Dorlevel.Framework.SsoService.SsoClient;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Framework.SsoService.SsoContracts.Security;
using Dorlevel.Services.NtfService.Contracts.Settings;
using Dorlevel.NetFlow.Service.Contracts.Settings;
using DbSetup;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Mail.Common;
using Dorlevel.Framework.Settings;
using Newtonsoft.Json.Linq;

namespace Dorlevel.Services.Setup.CustomActions
{
    /// <summary>
    /// All state is static and process-wide; until GetSettings runs, the fields keep the
    /// constructor defaults.
    /// </summary>
    public class SettingsHelper
    {
        public static SsoAppSettings SsoAppSettings;
        public static NtfSettings NtfSettings;
        public static WFServiceSettings WFServiceSettings;
        public static WFDesignerSettings WFDesignerSettings;
        public static IDbOperations DbOperations;
        public static OldServiceSettings OldServiceSettings;
        public static string ConnectionString;
        /// <summary>
        /// Field initializers run before the static constructor, so this already holds the
        /// machine's address on port 2023 when the constructor copies it into SsoServiceAddr; for
        /// example, on machine APP01 it starts with "//APP01:2023/".
        /// </summary>
        public static string ConnectionAddr = "//" + Environment.MachineName + ":2023/DorlevelSsoService";
        public static string Port = "2023";
        public static int CheckExpiredLoginTime = 20;
        /// <summary>
        /// 0 marks a connection string with an initial catalog key and 1 any other string; both
        /// GetSettings and ConvertOldSettings set it.
        /// </summary>
        public static int DbTpye = 0;
        /// <summary>
        /// Set by ConvertOldSettings to the legacy Settings.config path once that file has been
        /// read.
        /// </summary>
        public static string OldSettingsPath;

        /// <summary>
        /// Seeds the defaults used when no installed service is found. LoginTimeout copies
        /// CheckExpiredLoginTime, which is 20 because its initializer has already run. Each of the
        /// three components gets its own log file with file logging on, at most 10 files and
        /// tracing Off.
        /// </summary>
        static SettingsHelper()
        {
            SsoAppSettings = new SsoAppSettings
            {
                MinPasswordLength = 8,
                PassCaseSensivity = true,
                PassRepeatInterval = 3,
                PassSpecialCharacters = true,
                SsoServiceAddr = ConnectionAddr,
                LicenseServerUrl = "https://license-server.example/LicenseService",
                LoginTimeout = CheckExpiredLoginTime,
                TraceSettings = new NTraceSettings
                {
                    EnableFileLog = true,
                    FileLogPath = @"Log\Log.txt",
                    FileMaxCount = 10,
                    FileMaxSize = 10,
                    AutoFlush = true,
                    TraceLevel = NTraceLevel.Off
                }
            };

            // Empty notification settings; GetSettings replaces them only when the database holds
            // stored ones.
            NtfSettings = new NtfSettings();

            WFServiceSettings = new WFServiceSettings
            {
                TraceSettings = new NTraceSettings
                {
                    EnableFileLog = true,
                    FileLogPath = @"Log\LogWfService.txt",
                    FileMaxCount = 10,
                    FileMaxSize = 10,
                    AutoFlush = true,
                    TraceLevel = NTraceLevel.Off
                },
                ExceptionDetailInFaults = true,
                TurkishConversion = false,
                AJMMaxResumeRetry = 5
            };

            WFDesignerSettings = new WFDesignerSettings()
            {
                TraceSettings = new NTraceSettings
                {
                    EnableFileLog = true,
                    FileLogPath = @"Log\LogWfDesigner.txt",
                    FileMaxCount = 10,
                    FileMaxSize = 10,
                    AutoFlush = true,
                    TraceLevel = NTraceLevel.Off
                },
                TurkishConversion = false
            };
        }

        /// <summary>
        /// Loads the installed SSO service's configuration. It returns early, leaving all statics
        /// as they are, when the sts feature is requested absent, ServiceFilesPath is empty or the
        /// config file does not exist. The XML is loaded outside the try block, so a malformed file
        /// throws to the caller; every exception after that is swallowed.
        /// </summary>
        public static void GetSettings(Session session)
        {
            if (session.Features["stsFeature"].RequestState == InstallState.Absent)
            {
                return;
            }

            var path = session["ServiceFilesPath"];
            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            var fullPath = Path.Combine(path, "Dorlevel.Services.SsoService.exe.config");
            if (!File.Exists(fullPath))
            {
                return;
            }

            var xDoc = XDocument.Load(fullPath);
            try
            {
                if (xDoc.Root != null)
                {
                    var appSettingsNode = xDoc.Root.Element("appSettings");
                    if (appSettingsNode != null)
                    {
                        // First() throws when there is no ConnectionString entry; the catch below
                        // then ends the method with the remaining statics unchanged.
                        var connectionNode = appSettingsNode.Elements("add").Where(t => t.Attribute("key") != null && t.Attribute("key").Value == "ConnectionString");

                        ConnectionString = connectionNode.First().Attribute("value").Value;

                        var connectionAddrNode = appSettingsNode.Elements("add").Where(t => t.Attribute("key") != null && t.Attribute("key").Value == "ConnectionAddr");

                        // ConnectionString is already updated at this point, so a missing
                        // ConnectionAddr entry leaves the new connection string paired with the
                        // old address.
                        ConnectionAddr = connectionAddrNode.First().Attribute("value").Value;

                        if (!string.IsNullOrEmpty(ConnectionAddr))
                        {
                            // The stored address has no scheme, so "net.tcp:" is prefixed to parse
                            // it; e.g. "//HOST:2023/DorlevelSsoService" gives port 2023.
                            var uri = new Uri("net.tcp:" + ConnectionAddr);
                            Port = uri.Port.ToString();
                        }
                        else
                        {
                            // An empty value in the config falls back to the default port string.
                            Port = "2023";
                        }

                        if (!string.IsNullOrEmpty(ConnectionString))
                        {
                            var connectionStringBuilder = new DbConnectionStringBuilder
                            {
                                ConnectionString = ConnectionString
                            };

                            // DbConnectionStringBuilder keys are case-insensitive, so "Initial
                            // Catalog=" in any case selects SqlServerOperations and DbTpye 0; any
                            // other string gets OracleOperations and DbTpye 1.
                            if (connectionStringBuilder.ContainsKey("initial catalog"))
                            {
                                DbOperations = new SqlServerOperations(ConnectionString);
                                DbTpye = 0;
                            }
                            else
                            {
                                DbOperations = new OracleOperations(ConnectionString);
                                DbTpye = 1;
                            }

                            // The converted legacy settings are built first, so a result exists
                            // even when the database has no stored settings. CheckSsoTables is
                            // called before SsoAppSettingsExists is read.
                            SsoAppSettings = ConvertOldSettings(session);

                            DbOperations.CheckSsoTables();

                            if (DbOperations.SsoAppSettingsExists)
                            {
                                var ssoAppSettingsDto = DbOperations.GetSsoAppSettings(null, null);

                                if (ssoAppSettingsDto != null)
                                {
                                    var serializer = new NJsonSettingSerializer(typeof(SsoAppSettings))
                                    {
                                        JsonData = ssoAppSettingsDto.Settings
                                    };

                                    // Stored settings replace the converted ones entirely; the
                                    // license URL and, if missing, the trace defaults are then put
                                    // back.
                                    SsoAppSettings = (SsoAppSettings)serializer.Deserialize();

                                    SsoAppSettings.LicenseServerUrl = "https://license-server.example/LicenseService";


                                    // Trace settings are used by ssoService, wfservice, wfdesigner. if not exists add default setting.
                                    if (SsoAppSettings.TraceSettings == null || string.IsNullOrEmpty(SsoAppSettings.TraceSettings.FileLogPath))
                                    {
                                        SsoAppSettings.TraceSettings = new NTraceSettings
                                        {
                                            EnableFileLog = true,
                                            FileLogPath = @"Log\Log.txt",
                                            FileMaxCount = 10,
                                            FileMaxSize = 10,
                                            AutoFlush = true,
                                            TraceLevel = NTraceLevel.Off
                                        };
                                    }

                                    // Port now follows the stored SsoServiceAddr instead of the
                                    // config file. A null or unparsable address throws; the catch
                                    // swallows it, Port keeps the config value and the
                                    // notification settings below are skipped.
                                    var uri = new Uri("net.tcp:" + SsoAppSettings.SsoServiceAddr);
                                    Port = uri.Port.ToString();
                                }

                                // Reads a second settings record by app id 15 with a null sub id
                                // and deserializes it as NtfSettings; a null result keeps the
                                // constructor's empty NtfSettings.
                                var ntfSettingsDto = DbOperations.GetSsoAppSettings(15, null);

                                if (ntfSettingsDto != null)
                                {
                                    var serializer = new NJsonSettingSerializer(typeof(NtfSettings))
                                    {
                                        JsonData = ntfSettingsDto.Settings
                                    };

                                    NtfSettings = (NtfSettings)serializer.Deserialize();
                                }
                            }
                            else
                            {
                                // With no stored settings, the converted legacy settings stay as
                                // the result.
                                SsoAppSettings = ConvertOldSettings(session);
                            }
                        }
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Builds a fresh SsoAppSettings from the legacy Settings.config next to the service. When
        /// the sts feature is requested absent, it returns a new object with nothing assigned here.
        /// When the file is missing, only LoginTimeout, SsoServiceAddr and the license URL are
        /// filled. ConnectionString and ConnectionAddr are read here, so they should already hold
        /// the values from GetSettings.
        /// </summary>
        public static SsoAppSettings ConvertOldSettings(Session session)
        {
            var serviceSsoSettings = new SsoAppSettings();
            if (session.Features["stsFeature"].RequestState != InstallState.Absent)
            {
                serviceSsoSettings.LoginTimeout = CheckExpiredLoginTime;
                serviceSsoSettings.SsoServiceAddr = ConnectionAddr;
                serviceSsoSettings.LicenseServerUrl = "https://license-server.example/LicenseService";

                // An empty ServiceFilesPath makes this a relative path, resolved against the
                // current directory.
                var settingsPath = Path.Combine(session["ServiceFilesPath"], "Settings.config");

                if (File.Exists(settingsPath))
                {
                    // The deserialized object is also kept in the static OldServiceSettings, where
                    // other code can read it later.
                    using (var fs = new FileStream(settingsPath, FileMode.Open))
                    {
                        var settingsSerializer = new XmlSerializer(typeof(OldServiceSettings));
                        OldServiceSettings = (OldServiceSettings)settingsSerializer.Deserialize(fs);
                    }

                    OldSettingsPath = settingsPath;

                    if (OldServiceSettings.ActiveDirectorySettings != null)
                    {
                        serviceSsoSettings.ActiveDirectoryDomainName = OldServiceSettings.ActiveDirectorySettings.DomainName;
                        serviceSsoSettings.ActiveDirectoryUsername = OldServiceSettings.ActiveDirectorySettings.Username;
                        // The Active Directory password is decrypted through CipherUtility with
                        // AES whenever this section exists; the email and proxy passwords below
                        // are decrypted only when non-empty.
                        serviceSsoSettings.ActiveDirectoryUserPassword = CipherUtility.Decrypt<AesManaged>(OldServiceSettings.ActiveDirectorySettings.Password);
                        serviceSsoSettings.ActiveDirectoryOrgUnit = OldServiceSettings.ActiveDirectorySettings.OrganizationalContext;
                    }

                    if (!string.IsNullOrEmpty(ConnectionString))
                    {
                        var builder = new DbConnectionStringBuilder
                        {
                            ConnectionString = ConnectionString
                        };

                        // Only the display copy loses the password pair; the full
                        // ConnectionString, password included, is stored separately. Example:
                        // "Data Source=S;Initial Catalog=C;Password=p" is displayed without its
                        // Password pair.
                        if (builder.ContainsKey("password"))
                        {
                            builder.Remove("password");
                        }

                        // Same rule as GetSettings: an initial catalog key gives 0, otherwise 1.
                        DbTpye = builder.ContainsKey("initial catalog") ? 0 : 1;

                        serviceSsoSettings.ConnectionString = ConnectionString;
                        serviceSsoSettings.DisplayConnectionString = builder.ConnectionString;
                    }

                    if (OldServiceSettings.EmailSettings != null)
                    {
                        serviceSsoSettings.MailFrom = OldServiceSettings.EmailSettings.From;

                        serviceSsoSettings.MailUserPass = string.IsNullOrEmpty(OldServiceSettings.EmailSettings.Password) ? string.Empty :
                        CipherUtility.Decrypt<AesManaged>(OldServiceSettings.EmailSettings.Password);

                        serviceSsoSettings.MailSmtpAddr = OldServiceSettings.EmailSettings.Server;
                        serviceSsoSettings.MailServerPort = OldServiceSettings.EmailSettings.Port;
                        serviceSsoSettings.MailUserName = OldServiceSettings.EmailSettings.Username;
                        serviceSsoSettings.MailSsl = OldServiceSettings.EmailSettings.UseSsl;
                        serviceSsoSettings.DefaultMailClient = MailClientType.SmtpMailClient;
                    }

                    // LoginTimeout replaces the default set above with the legacy logout time.
                    // SsoSettings, PasswordSettings and ProxySettings are read without null
                    // checks, so a file missing any of them throws NullReferenceException out of
                    // this method; GetSettings swallows it.
                    serviceSsoSettings.LoginTimeout = OldServiceSettings.SsoSettings.LogoutTime;
                    serviceSsoSettings.MinPasswordLength = OldServiceSettings.PasswordSettings.MinLength;
                    serviceSsoSettings.NtfCometServiceAddr = OldServiceSettings.SsoSettings.CometUrl;
                    serviceSsoSettings.NtfServiceAddr = OldServiceSettings.SsoSettings.NtfAddress;
                    serviceSsoSettings.PassCaseSensivity = OldServiceSettings.PasswordSettings.CaseSensitive;
                    serviceSsoSettings.PassRepeatInterval = OldServiceSettings.PasswordSettings.RepeatInterval;
                    serviceSsoSettings.PassSpecialCharacters = OldServiceSettings.PasswordSettings.SpecialCharacters;
                    serviceSsoSettings.SsoLoginAddress = OldServiceSettings.SsoSettings.StsUrl;
                    serviceSsoSettings.EnableChangeSession = OldServiceSettings.SsoSettings.EnableChangeSession;
                    serviceSsoSettings.UseDefaultProxy = OldServiceSettings.ProxySettings.UseDefaultProxy;
                    serviceSsoSettings.ProxyAddress = OldServiceSettings.ProxySettings.ProxyAddress;
                    serviceSsoSettings.ProxyUsername = OldServiceSettings.ProxySettings.Username;
                    serviceSsoSettings.ProxyPassword = string.IsNullOrEmpty(OldServiceSettings.ProxySettings.Password) ? string.Empty :
                    CipherUtility.Decrypt<AesManaged>(OldServiceSettings.ProxySettings.Password);

                    // Converted settings always get the default trace settings, since the legacy
                    // mapping has no trace section.
                    serviceSsoSettings.TraceSettings = new NTraceSettings
                    {
                        EnableFileLog = true,
                        FileLogPath = @"Log\Log.txt",
                        FileMaxCount = 10,
                        FileMaxSize = 10,
                        AutoFlush = true,
                        TraceLevel = NTraceLevel.Off
                    };
                }
            }

            return serviceSsoSettings;
        }
    }

    /// <summary>
    /// Splits the database connection into two settings: the full string is hidden and not visible,
    /// while DisplayConnectionString is shown as text. This is the same split ConvertOldSettings
    /// makes between ConnectionString and DisplayConnectionString.
    /// </summary>
    public class AppDefaultSettings : NSettingsBase
    {
        [NSetting(NSettingType.Hidden, Category = "Veritabanı", Description = "Veritabanı bağlantı bilgisi", DisplayName = "Bağlantı adresi", Visible = false)]
        public string ConnectionString { get; set; }

        [NSetting(NSettingType.Text, Category = "Veritabanı", Description = "Veritabanı bağlantı bilgisi", DisplayName = "Bağlantı adresi")]
        public string DisplayConnectionString { get; set; }
    }

    /// <summary>
    /// XmlSerializer mapping of the legacy Settings.config; the root element must be named
    /// Settings, and any missing child element leaves its field null.
    /// </summary>
    [Serializable]
    [XmlRoot("Settings")]
    public class OldServiceSettings
    {
        /// <summary>
        /// The element name Applications differs from the field name.
        /// </summary>
        [XmlElement("Applications")]
        public LicenceSettings LicenceSettings;

        [XmlElement("PasswordSettings")]
        public PasswordSettings PasswordSettings;

        [XmlElement("ActiveDirectorySettings")]
        public ActiveDirectorySettings ActiveDirectorySettings;

        [XmlElement("SsoSettings")]
        public SsoSettings SsoSettings;

        [XmlElement("EmailSettings")]
        public EmailSettings EmailSettings;

        [XmlElement("ProxySettings")]
        public ProxySettings ProxySettings;
    }

    /// <summary>
    /// Application child elements become LicencedApps; the two XmlIgnore members are neither read
    /// from nor written to the file.
    /// </summary>
    [Serializable]
    public class LicenceSettings
    {
        [XmlIgnore]
        public bool LicenseManagerInitialized { get; set; }

        [XmlElement("Application")]
        public List<SsoApplication> LicencedApps { get; set; }

        [XmlIgnore]
        public bool IsEnterprise;
    }

    /// <summary>
    /// ConvertOldSettings copies these into the SSO password rules; a missing element reads as 0 or
    /// false.
    /// </summary>
    [Serializable]
    public class PasswordSettings
    {
        [XmlElement("MinLength")]
        public int MinLength { get; set; }

        [XmlElement("RepeatInterval")]
        public int RepeatInterval { get; set; }

        [XmlElement("SpecialCharacters")]
        public bool SpecialCharacters { get; set; }

        [XmlElement("CaseSensitive")]
        public bool CaseSensitive { get; set; }
    }

    /// <summary>
    /// ConvertOldSettings decrypts Password whenever this section is present.
    /// </summary>
    [Serializable]
    public class ActiveDirectorySettings
    {
        [XmlElement("DomainName")]
        public string DomainName { get; set; }

        [XmlElement("Username")]
        public string Username { get; set; }

        [XmlElement("Password")]
        public string Password { get; set; }

        [XmlElement("OrganizationalContext")]
        public string OrganizationalContext { get; set; }
    }

    /// <summary>
    /// ConvertOldSettings copies LogoutTime into LoginTimeout, StsUrl into SsoLoginAddress, and
    /// NtfAddress and CometUrl into the notification addresses.
    /// </summary>
    [Serializable]
    public class SsoSettings
    {
        [XmlElement("LogoutTime")]
        public int LogoutTime { get; set; }

        [XmlElement("StsUrl")]
        public string StsUrl { get; set; }

        [XmlElement("NtfAddress")]
        public string NtfAddress { get; set; }

        [XmlElement("CometUrl")]
        public string CometUrl { get; set; }

        [XmlElement("EnableChangeSession")]
        public bool EnableChangeSession { get; set; }
    }

    /// <summary>
    /// Password is held encrypted, and ConvertOldSettings decrypts it only when it is non-empty.
    /// </summary>
    [Serializable]
    public class EmailSettings
    {
        [XmlElement("Server")]
        public string Server { get; set; }

        [XmlElement("Port")]
        public int Port { get; set; }

        [XmlElement("UseSsl")]
        public bool UseSsl { get; set; }

        [XmlElement("Username")]
        public string Username { get; set; }

        [XmlElement("Password")]
        public string Password { get; set; }

        [XmlElement("From")]
        public string From { get; set; }
    }

    /// <summary>
    /// Each value is copied one-to-one into the SSO proxy settings, with the password decrypted
    /// only when non-empty.
    /// </summary>
    [Serializable]
    public class ProxySettings
    {
        [XmlElement("UseDefaultProxy")]
        public bool UseDefaultProxy { get; set; }

        [XmlElement("ProxyAddress")]
        public string ProxyAddress { get; set; }

        [XmlElement("Username")]
        public string Username { get; set; }

        [XmlElement("Password")]
        public string Password { get; set; }
    }

    /// <summary>
    /// Each Application element carries AppId and ConnectionString as attributes, not child
    /// elements; a missing AppId attribute reads as 0.
    /// </summary>
    [Serializable]
    public class SsoApplication
    {
        [XmlAttribute("AppId")]
        public int AppId { get; set; }

        [XmlAttribute("ConnectionString")]
        public string ConnectionString { get; set; }
    }
}
