using System.Linq;
using Xunit;

namespace ERecete.Tests
{
    /// <summary>022's jobs from its start: list, sign and send, refresh, list sent, cancel, Latin-1 display.</summary>
    public class EPrescriptionTests
    {
        [Fact]
        public void StartListsTodaysUnsentPrescriptionsOfTheDoctor()
        {
            using (var world = new World())
            {
                string[] rows = world.Open().Rows("gridNotSendingPrescriptions");

                Assert.Equal(3, rows.Length);
                Assert.StartsWith("|", rows[0]);
                Assert.Contains("22222222220 Ayşe Yılmaz|Gönderilmedi||", rows[0]);
            }
        }

        [Fact]
        public void SendAllSignsSendsAndStoresEachResult()
        {
            using (var world = new World())
            {
                string[] messages = world.Open().Click("btnNotSendAll_Click");

                Assert.Equal(new[] { "Reçeteler gönderildi." }, messages);
                Assert.Equal(3, world.Service.Prescriptions.Count);
                var rows = world.Query("SELECT I.DURUM, I.SONUC, I.SONUCDETAYI, I.IMZALAYAN, R.ERECETENO, I.IMZALIRECETE FROM TBLERECETEIMZA I JOIN TBLERECETE R ON R.ID = I.ERECETEID ORDER BY I.ID");
                Assert.Equal(new[] { "E000001", "E000002", "E000003" }, rows.Select(r => r[4]));
                Assert.All(rows, r => Assert.Equal(new[] { "1", "0000", "Reçete kaydedildi.", World.Doctor }, r.Take(4)));
                Assert.All(rows, r => Assert.Contains("<Signature", r[5]));
                Assert.Empty(world.Jobs.Rows("gridNotSendingPrescriptions"));
            }
        }
    }
}
