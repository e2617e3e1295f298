/*
 * Runs 017 through Jobs.Run017 with a command string and an input prescription XML. Each test
 * checks the result text, the files it writes (read back with Read017) and the service's record in
 * world.Service.Prescriptions. Every operation other than submit first submits a prescription and
 * then addresses it by the number written to ereceteno.txt.
 */
using System.IO;
using Xunit;

namespace ERecete.Tests
{
    /// <summary>017's six operations from its command file, each a signing run through Form1.</summary>
    public class MediesignTests
    {
        private const string Prescription = "<ereceteBilgisi><tesisKodu>1234</tesisKodu><hastaAdi>Ayşe Yılmaz</hastaAdi></ereceteBilgisi>";

        private static string Command(string method, string pin = "123456", string password = World.Password)
        {
            return pin + "@1234@" + World.Doctor + "@" + password + "@RECETEISLEMLERI@" + method;
        }

        private static string Submit(World world)
        {
            // A result is the code, "@", the message and a trailing "@", and code 0000 means
            // success.
            Assert.Equal("0000@Reçete kaydedildi.@", world.Jobs.Run017(Command("EKLE"), Prescription));
            // Trim drops any line break at the end of the file.
            return world.Jobs.Read017("ereceteno.txt").Trim();
        }

        private static string About(string number)
        {
            // The input for later operations names the prescription in ereceteNo and carries a
            // text in aciklama.
            return "<ereceteBilgisi><ereceteNo>" + number + "</ereceteNo><aciklama>Kontrol</aciklama></ereceteBilgisi>";
        }

        [Fact]
        public void SubmitStoresTheSignedPrescriptionAndWritesItsNumber()
        {
            using (var world = new World())
            {
                Assert.Equal("E000001", Submit(world));
                Assert.Contains("Ayşe Yılmaz", world.Service.Prescriptions["E000001"].SignedXml);
            }
        }

        [Fact]
        public void DeleteDeletesThePrescription()
        {
            using (var world = new World())
            {
                string number = Submit(world);
                Assert.Equal("0000@Reçete silindi.@", world.Jobs.Run017(Command("SIL"), About(number)));
                Assert.True(world.Service.Prescriptions[number].Deleted);
                // Deleting the same number a second time answers code 9102 instead of succeeding
                // again.
                Assert.Equal("9102@Reçete daha önce silinmiş.@", world.Jobs.Run017(Command("SIL"), About(number)));
            }
        }

        [Fact]
        public void QueryWritesThePrescriptionAsUtf8Xml()
        {
            using (var world = new World())
            {
                string number = Submit(world);
                Assert.Equal("0000@Reçete bulundu.@", world.Jobs.Run017(Command("SORGU"), About(number)));
                string xml = world.Jobs.Read017("sonuc.xml");
                // The query result is written as XML with a UTF-8 declaration and contains the
                // prescription number.
                Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>", xml);
                Assert.Contains(">" + number + "</ereceteNo>", xml);
            }
        }

        [Fact]
        public void AddDiagnosisKeepsItWithThePrescription()
        {
            using (var world = new World())
            {
                string number = Submit(world);
                Assert.Equal("0000@Tanı eklendi.@", world.Jobs.Run017(Command("TANIEKLE"), About(number)));
                // Each of the diagnosis, note and drug note operations adds one entry to
                // Additions.
                Assert.Single(world.Service.Prescriptions[number].Additions);
            }
        }

        [Fact]
        public void AddNoteKeepsItWithThePrescription()
        {
            using (var world = new World())
            {
                string number = Submit(world);
                Assert.Equal("0000@Açıklama eklendi.@", world.Jobs.Run017(Command("ACIKLAMAEKLE"), About(number)));
                Assert.Single(world.Service.Prescriptions[number].Additions);
            }
        }

        [Fact]
        public void AddDrugNoteKeepsItWithThePrescription()
        {
            using (var world = new World())
            {
                string number = Submit(world);
                Assert.Equal("0000@İlaç açıklaması eklendi.@", world.Jobs.Run017(Command("ILACACIKLAMAEKLE"), About(number)));
                Assert.Single(world.Service.Prescriptions[number].Additions);
            }
        }

        [Fact]
        public void AWrongPasswordIsReportedAsAServiceError()
        {
            using (var world = new World())
            {
                // A rejected password comes back as a single message with no "@" code fields, and
                // nothing is stored.
                Assert.Equal("Servis çağrılırken hata oluştu: Kullanıcı adı veya şifre hatalı.", world.Jobs.Run017(Command("EKLE", password: "yanlis"), Prescription));
                Assert.Empty(world.Service.Prescriptions);
            }
        }

        [Fact]
        public void SigningStopsAtTheESignatureLicenceWhenNoneIsLoaded()
        {
            using (var world = new World())
            {
                string result = world.Jobs.Run017(Command("EKLE"), Prescription, licenceLoaded: false);

                // Without a licence the signing step fails and the message names lisans.xml, where
                // 022's names lisansFree.xml.
                Assert.StartsWith("İmzalama fonksiyonunda hata oluştu. Hata Mesajı: ", result);
                Assert.Contains("lisans.xml", result);
                Assert.Empty(world.Service.Prescriptions);
            }
        }

        [Fact]
        public void AWrongPinStopsTheRunBeforeAnyCall()
        {
            using (var world = new World())
            {
                // A wrong PIN fails in signing, so the service is never called.
                Assert.Equal("İmzalama fonksiyonunda hata oluştu. Hata Mesajı: PIN hatalı.", world.Jobs.Run017(Command("EKLE", pin: "0000"), Prescription));
                Assert.Empty(world.Service.Prescriptions);
            }
        }
    }
}
