using System;
using System.IO;
using System.Linq;
using UglyToad.PdfPig;
using Xunit;

namespace ERecete.Tests
{
    /// <summary>022's print of the checked sent prescriptions through 014, read back from the PDFs.</summary>
    public class PrintTests
    {
        [Fact]
        public void PrintWritesOnePdfPerCheckedPrescriptionWithItsLabels()
        {
            using (var world = new World())
            {
                Jobs jobs = world.Open();
                Assert.Equal(new[] { "Reçeteler gönderildi." }, jobs.Click("btnNotSendAll_Click"));
                jobs.Click("btnList_Click");
                jobs.Check("gridSendingPrescriptions", 1);
                jobs.Check("gridSendingPrescriptions", 2);
                DateTime before = DateTime.Now.AddSeconds(-1);

                string[] messages = jobs.Click("btnPrintSelected_Click");

                // Opening the PDF may fail here (no viewer); the export goes on and the job ends with its message.
                Assert.Equal("Reçeteler pdf olarak indirildi.", messages.Last());
                string folder = Path.Combine(Path.GetTempPath(), "PDFs");
                string mehmet = Text(Directory.GetFiles(folder, "Mehmet ÖztürkE000002*.pdf").Single(f => File.GetLastWriteTime(f) >= before));
                string sukru = Text(Directory.GetFiles(folder, "Şükrü ÇelikE000003*.pdf").Single(f => File.GetLastWriteTime(f) >= before));

                Assert.Contains("E-REÇETE", mehmet);
                Assert.Contains("TC Kimlik No : 33333333330", mehmet);
                Assert.Contains("Provizyon Tipi : Adli Vaka", mehmet);
                Assert.Contains("Reçete Türü : Kırmızı", mehmet);
                Assert.Contains("Reçete Alt Türü : Acil Reçetesi", mehmet);
                Assert.Contains("AUGMENTIN BID 1000 MG 14 TABLET", mehmet);
                Assert.Contains("J06.9", mehmet);

                Assert.Contains("Provizyon Tipi : Trafik", sukru);
                Assert.Contains("Reçete Türü : Yeşil", sukru);
                Assert.Contains("Reçete Alt Türü : Gezici Sağlık Hizmeti Reçetesi", sukru);
                Assert.Contains("VENTOLIN INHALER 100 MCG 3 Solunum", sukru);
                Assert.Contains("Haftada", sukru);
                Assert.Contains("Solunum 2 0.12 1 Haftada", sukru.Replace(',', '.'));
            }
        }

        private static string Text(string pdf)
        {
            using (PdfDocument document = PdfDocument.Open(pdf))
            {
                return string.Join(" ", document.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
            }
        }
    }
}
