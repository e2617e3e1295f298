/*
 * Runs 022's prescription screen through World and Jobs. Open starts it for a doctor, Click runs a
 * named handler and returns the messages it showed, Check and Select set grid rows and combo
 * indexes, and Rows reads a grid as pipe-joined text. Each test compares those messages with the
 * service's records in world.Service.Prescriptions and with TBLERECETEIMZA and TBLERECETE rows
 * read back through Query. The seeded data gives the default doctor three unsent prescriptions.
 */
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
                // Each of the three rows starts with "|" because its first column, which holds the
                // number once sent, is still empty.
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
                // Open with no arguments uses World.Doctor with a loaded licence.
                // btnNotSendAll_Click signs and sends every listed row.
                string[] messages = world.Open().Click("btnNotSendAll_Click");

                Assert.Equal(new[] { "Reçeteler gönderildi." }, messages);
                Assert.Equal(3, world.Service.Prescriptions.Count);
                // Ordering by signature row id matches send order, and the service numbers
                // prescriptions E000001 upward in that order. The first four columns hold DURUM,
                // SONUC, SONUCDETAYI and IMZALAYAN, and the last holds the signed XML.
                var rows = world.Query("SELECT I.DURUM, I.SONUC, I.SONUCDETAYI, I.IMZALAYAN, R.ERECETENO, I.IMZALIRECETE FROM TBLERECETEIMZA I JOIN TBLERECETE R ON R.ID = I.ERECETEID ORDER BY I.ID");
                Assert.Equal(new[] { "E000001", "E000002", "E000003" }, rows.Select(r => r[4]));
                Assert.All(rows, r => Assert.Equal(new[] { "1", "0000", "Reçete kaydedildi.", World.Doctor }, r.Take(4)));
                Assert.All(rows, r => Assert.Contains("<Signature", r[5]));
                // After sending, the unsent grid is reloaded and is empty.
                Assert.Empty(world.Jobs.Rows("gridNotSendingPrescriptions"));
            }
        }
    
        [Fact]
        public void SendSelectedSendsOnlyTheCheckedRow()
        {
            using (var world = new World())
            {
                Jobs jobs = world.Open();
                // Index 1 is the second row. Only signature row 2 gets DURUM "1", and its
                // prescription takes E000001 because it is the only one sent.
                jobs.Check("gridNotSendingPrescriptions", 1);

                Assert.Equal(new[] { "Seçilen reçeteler gönderildi." }, jobs.Click("btnNotSendSelected_Click"));
                Assert.Equal(new[] { "0", "1", "0" }, world.Query("SELECT DURUM FROM TBLERECETEIMZA ORDER BY ID").Select(r => r[0]));
                Assert.Equal("E000001", world.Query("SELECT ERECETENO FROM TBLERECETE WHERE ID = 2")[0][0]);
            }
        }

        [Fact]
        public void SendWithoutACheckedRowOnlyWarns()
        {
            using (var world = new World())
            {
                // With no checked row the job only shows the warning, and the service receives
                // nothing.
                Assert.Equal(new[] { "Lütfen en az bir reçete seçiniz." }, world.Open().Click("btnNotSendSelected_Click"));
                Assert.Empty(world.Service.Prescriptions);
            }
        }

        [Fact]
        public void AFailedSendIsStoredAsSentWithItsCodeAndNoNumber()
        {
            using (var world = new World())
            {
                // A second doctor's prescription: the card's certificate is not that doctor's, so the service refuses it.
                world.Open();
                // Copies prescription 1's RECETETARIHI into a new row 9 for doctor 55555555550, so
                // it falls on the same day's list.
                world.Execute("INSERT INTO TBLERECETE (ID, RECETETARIHI, OZLUKID, DOKTORTCKIMLIKNO, TESISKODU) SELECT 9, RECETETARIHI, 1, '55555555550', 1234 FROM TBLERECETE WHERE ID = 1");
                world.Execute("INSERT INTO TBLERECETEIMZA (ID, ERECETEID, IMZASIZRECETE, DURUM) VALUES (9, 9, '<ereceteBilgisi/>', '0')");
                // Reopening as that doctor lists only row 9, so index 0 is that row.
                Jobs jobs = world.Open(doctor: 55555555550);
                jobs.Check("gridNotSendingPrescriptions", 0);

                string[] messages = jobs.Click("btnNotSendSelected_Click");

                // The service's refusal is shown first and then the usual closing message, so one
                // failed row does not stop the job.
                Assert.Equal(new[] { "Belgeyi imzalayan, istekteki doktor değil.", "Seçilen reçeteler gönderildi." }, messages);
                // A failed send still sets DURUM "1" and stores the service code 9002, but leaves
                // ERECETENO empty.
                Assert.Equal(new[] { "1", "9002", "" }, world.Query("SELECT I.DURUM, I.SONUC, R.ERECETENO FROM TBLERECETEIMZA I JOIN TBLERECETE R ON R.ID = I.ERECETEID WHERE I.ID = 9")[0]);
                // cbNotResult index 1 lists the failed sends, and the row ends with the stored
                // error detail.
                jobs.Select("cbNotResult", 1);
                jobs.Click("btnNotList_Click");
                Assert.EndsWith("|Gönderildi|Başarısız|Belgeyi imzalayan, istekteki doktor değil.", jobs.Rows("gridNotSendingPrescriptions")[0]);
            }
        }

        [Fact]
        public void SigningStopsAtTheESignatureLicenceWhenNoneIsLoaded()
        {
            using (var world = new World())
            {
                // Without a licence, signing fails before any service call: the message names
                // lisansFree.xml and every DURUM stays "0".
                string[] messages = world.Open(licenceLoaded: false).Click("btnNotSendAll_Click");

                Assert.Contains(messages, m => m.Contains("lisansFree.xml"));
                Assert.Empty(world.Service.Prescriptions);
                Assert.All(world.Query("SELECT DURUM FROM TBLERECETEIMZA"), r => Assert.Equal("0", r[0]));
            }
        }

        [Fact]
        public void ListSentShowsSuccessfulSendsAndRefreshStoresTheQueryResult()
        {
            using (var world = new World())
            {
                Jobs jobs = world.Open();
                jobs.Click("btnNotSendAll_Click");

                // Listing sent rows shows no message. Each row starts with the number and ends
                // with status, result and detail columns.
                Assert.Empty(jobs.Click("btnList_Click"));
                string[] sent = jobs.Rows("gridSendingPrescriptions");
                Assert.Equal(3, sent.Length);
                Assert.StartsWith("E000001|", sent[0]);
                Assert.EndsWith("|Gönderildi|Başarılı|Reçete kaydedildi.", sent[0]);

                // btnUpdateResult_Click asks the service about each sent row and overwrites SONUC
                // and SONUCDETAYI with its answer, replacing the detail stored at send time.
                Assert.Empty(jobs.Click("btnUpdateResult_Click"));
                Assert.All(world.Query("SELECT SONUC, SONUCDETAYI FROM TBLERECETEIMZA"), r => Assert.Equal(new[] { "0000", "Reçete kayıtlı." }, r));
            }
        }

        [Fact]
        public void RefreshOfUnsentRowsStoresNotFound()
        {
            using (var world = new World())
            {
                // The unsent rows were never received by the service, so 9101 and its detail are
                // stored while DURUM stays "0".
                Assert.Empty(world.Open().Click("btnNotUpdateResult_Click"));
                Assert.All(world.Query("SELECT DURUM, SONUC, SONUCDETAYI FROM TBLERECETEIMZA"), r => Assert.Equal(new[] { "0", "9101", "Reçete bulunamadı." }, r));
            }
        }

        [Fact]
        public void CancelDeletesACheckedSuccessfulSend()
        {
            using (var world = new World())
            {
                Jobs jobs = world.Open();
                jobs.Click("btnNotSendAll_Click");
                jobs.Click("btnList_Click");
                // Checks the first sent row, E000001, which belongs to signature row 1.
                jobs.Check("gridSendingPrescriptions", 0);

                Assert.Equal(new[] { "Reçetelere iptal gönderildi." }, jobs.Click("btnSendSelectedCancel_Click"));
                Assert.True(world.Service.Prescriptions["E000001"].Deleted);
                Assert.False(world.Service.Prescriptions["E000002"].Deleted);
                // Cancelling sets DURUM "2" and stores the service's delete result.
                Assert.Equal(new[] { "2", "0000", "Reçete silindi." }, world.Query("SELECT DURUM, SONUC, SONUCDETAYI FROM TBLERECETEIMZA WHERE ID = 1")[0]);
            }
        }

        [Fact]
        public void CancelSkipsASuccessfulCancellationAndRetriesAFailedOne()
        {
            using (var world = new World())
            {
                Jobs jobs = world.Open();
                jobs.Click("btnNotSendAll_Click");
                // Row 1 becomes a successful cancellation (DURUM 2 with SONUC 0000) and row 2 a
                // failed one (DURUM 2 with SONUC 9999).
                world.Execute("UPDATE TBLERECETEIMZA SET DURUM = '2' WHERE ID = 1");
                world.Execute("UPDATE TBLERECETEIMZA SET DURUM = '2', SONUC = '9999' WHERE ID = 2");
                // cbStatus index 1 lists cancelled rows. With it, cbResult 0 lists the successful
                // ones and 1 the failed ones, as the two rounds below show.
                jobs.Select("cbStatus", 1);

                jobs.Select("cbResult", 0);
                jobs.Click("btnList_Click");
                jobs.Check("gridSendingPrescriptions", 0);
                // A successful cancellation is not cancelled again: the job only warns and E000001
                // stays undeleted.
                Assert.Equal(new[] { "Lütfen en az bir başarısız reçete seçiniz." }, jobs.Click("btnSendSelectedCancel_Click"));
                Assert.False(world.Service.Prescriptions["E000001"].Deleted);

                jobs.Select("cbResult", 1);
                jobs.Click("btnList_Click");
                jobs.Check("gridSendingPrescriptions", 0);
                // The failed cancellation is sent again, the service deletes it, and its SONUC
                // becomes 0000.
                Assert.Equal(new[] { "Reçetelere iptal gönderildi." }, jobs.Click("btnSendSelectedCancel_Click"));
                Assert.True(world.Service.Prescriptions["E000002"].Deleted);
                Assert.Equal(new[] { "2", "0000" }, world.Query("SELECT DURUM, SONUC FROM TBLERECETEIMZA WHERE ID = 2")[0]);
            }
        }

        [Fact]
        public void Latin1ConversionShowsTurkishLetters()
        {
            using (var world = new World())
            {
                world.Open();
                // Stores the names with Þ and Ý and reopens with latin1: true. The grid must then
                // show Ş and İ, so the conversion maps these letters.
                world.Execute("UPDATE TBLOZLUK SET ADI = 'Þükrü', SOYADI = 'Ýnce' WHERE OZLUKID = 3");
                Jobs jobs = world.Open(latin1: true);

                // Index 2 is the row of the patient with OZLUKID 3.
                Assert.Contains("44444444440 Şükrü İnce|", jobs.Rows("gridNotSendingPrescriptions")[2]);
            }
        }
    }
}
