/*
 * Exercises the symmetric cipher helper, the two settings serializers and the file trace writer,
 * each through a round trip or a file on disk. ServiceSettings is the shared sample. Two of its
 * properties carry NSetting attributes and Port carries none, which shows that values travel for
 * every property while metadata is written only for attributed ones. The file-based tests each
 * work in a fresh temporary directory, so they start with no leftovers.
 */
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Settings;
using Dorlevel.Framework.SsoService.SsoContracts.Security;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Framework.Tests
{
    public class CryptoAndSettingsTests
    {
        [Fact]
        public void CipherUtility_RoundTrips_WithAFreshIvEachTime_AndRejectsAnotherKey()
        {
            // Two encryptions of the same text must differ, yet each must decrypt back to the
            // original.
            var a = CipherUtility.Encrypt<AesManaged>("şifre-Ğİ 123");
            var b = CipherUtility.Encrypt<AesManaged>("şifre-Ğİ 123");

            Assert.NotEqual(a, b);
            Assert.Equal("şifre-Ğİ 123", CipherUtility.Decrypt<AesManaged>(a));
            Assert.Equal("şifre-Ğİ 123", CipherUtility.Decrypt<AesManaged>(b));
            // Another key fails the padding check, save about one time in 256 when the padding holds and other text comes out.
            string other;
            try
            {
                // The text is encrypted with an explicit second key but decrypted with the default
                // one.
                other = CipherUtility.Decrypt<AesManaged>(CipherUtility.Encrypt<AesManaged>("x", "other key"));
            }
            catch (CryptographicException)
            {
                other = null;
            }
            // Either outcome passes: a CryptographicException, which leaves null, or text other
            // than the original.
            Assert.NotEqual("x", other);
        }

        /// <summary>
        /// Address is read-only in its metadata, TraceSettings is a nested object of its own type,
        /// and Port has no attribute.
        /// </summary>
        public class ServiceSettings : NSettingsBase
        {
            [NSetting(NSettingType.Text, Category = "Servis", DisplayName = "Adres", Readonly = true)]
            public string Address { get; set; }

            [NSetting(NSettingType.TraceSetting, Category = "İzleme")]
            public NTraceSettings TraceSettings { get; set; }

            public int Port { get; set; }
        }

        [Fact]
        public void JsonSettings_KeepValuesAndMetadata_AndAnEditedMetadataSurvivesDeserialize()
        {
            var serializer = new NJsonSettingSerializer(typeof(ServiceSettings));
            serializer.Serialize(new ServiceSettings { Address = "//host:2023/x", Port = 5, TraceSettings = new NTraceSettings { TraceLevel = NTraceLevel.Warning } });

            // JsonData holds a Metadata object keyed by property name, with the attribute values
            // under SettingAttribute; Port has no entry there.
            var json = JObject.Parse(serializer.JsonData);
            Assert.True((bool)json["Metadata"]["Address"]["SettingAttribute"]["Readonly"]);
            Assert.Null(json["Metadata"]["Port"]);
            // The metadata is edited in the JSON before it is read back, to show that Deserialize
            // accepts metadata that differs from the class's attributes.
            json["Metadata"]["Address"]["SettingAttribute"]["Readonly"] = false;

            var read = (ServiceSettings)new NJsonSettingSerializer(typeof(ServiceSettings)) { JsonData = json.ToString() }.Deserialize();
            Assert.Equal("//host:2023/x", read.Address);
            Assert.Equal(5, read.Port);
            Assert.Equal(NTraceLevel.Warning, read.TraceSettings.TraceLevel);

            // The metadata dictionary records each property's type, and the edited Readonly value
            // comes back false.
            var metadata = Dorlevel.Common.Serializer.JSON.Deserialize<Dictionary<string, NSettingJsonMetadata>>(json["Metadata"].ToString(), false);
            Assert.Equal(typeof(NTraceSettings), metadata["TraceSettings"].PropertyType);
            Assert.False(metadata["Address"].SettingAttribute.Readonly);
        }

        [Fact]
        public void AppConfigSettings_AreSavedToTheFileAndReadBack_KeepingOtherEntries()
        {
            // The file sits two folders deep inside a new directory, which has to exist before the
            // seed is written.
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "config", "app.config");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // The seed holds an unrelated Other entry and an old Port value, so the test checks
            // both that Port is overwritten and that Other stays.
            File.WriteAllText(file, "<configuration><appSettings><add key=\"Other\" value=\"kept\" /><add key=\"Port\" value=\"1\" /></appSettings></configuration>");

            new NAppConfigSettingSerializer(typeof(ServiceSettings), file).Serialize(
                new ServiceSettings { Address = "net.tcp://127.0.0.1:1/a", Port = 42, TraceSettings = new NTraceSettings { FileMaxCount = 3 } });

            var read = (ServiceSettings)new NAppConfigSettingSerializer(typeof(ServiceSettings), file).Deserialize();
            Assert.Equal("net.tcp://127.0.0.1:1/a", read.Address);
            Assert.Equal(42, read.Port);
            // The nested trace settings come back with their own value, not just the flat
            // properties.
            Assert.Equal(3, read.TraceSettings.FileMaxCount);
            Assert.Contains("value=\"kept\"", File.ReadAllText(file));
        }

        [Fact]
        public void Trace_WritesOnlyAtOrAboveItsLevel_AndRollsAFullFile()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var trace = new NTrace();
            // Only Warning and above are written, and FileMaxCount 2 allows the live file plus one
            // rolled copy.
            trace.Configure(new NTraceSettings { EnableFileLog = true, FileLogPath = dir, TraceLevel = NTraceLevel.Warning, FileMaxSize = 1, FileMaxCount = 2 });

            trace.Info("not written");
            trace.Error("written");
            var log = Path.Combine(dir, "trace.log");
            Assert.DoesNotContain("not written", File.ReadAllText(log));
            Assert.Contains("[Error] written", File.ReadAllText(log));

            // Forty entries of about 60 characters exceed the limit more than once, yet only
            // trace.log.1 exists, so older rolled files are dropped and the live file stays near
            // the limit.
            for (var i = 0; i < 40; i++) trace.Error(new string('x', 60));
            Assert.True(File.Exists(log + ".1"));
            Assert.False(File.Exists(log + ".2"));
            Assert.True(new FileInfo(log).Length < 1024 + 200);
        }
    }
}
