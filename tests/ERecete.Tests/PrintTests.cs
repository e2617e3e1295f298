/*
 * Drives 022's print of checked sent prescriptions, and also calls Jobs.ExportPdf directly with
 * hand-built tables. Each test finds the written PDF in the temp folder's PDFs directory by
 * patient name, prescription number and write time, and reads its words back with PdfPig. The
 * assertions check the labels printed for provision type, prescription type and subtype, route and
 * period unit.
 */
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
                // Rows 1 and 2 are the second and third sent prescriptions, E000002 and E000003.
                jobs.Check("gridSendingPrescriptions", 1);
                jobs.Check("gridSendingPrescriptions", 2);
                // Only files written after this moment count, so leftovers from earlier runs in
                // the shared folder are skipped. The one second taken off allows for coarse file
                // times.
                DateTime before = DateTime.Now.AddSeconds(-1);

                string[] messages = jobs.Click("btnPrintSelected_Click");

                // Opening the PDF may fail here (no viewer); the export goes on and the job ends with its message.
                Assert.Equal("Reçeteler pdf olarak indirildi.", messages.Last());
                string folder = Path.Combine(Path.GetTempPath(), "PDFs");
                // A file name is the patient name followed directly by the number. Single fails if
                // this run wrote no matching file or more than one.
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
                // Decimal commas become dots, so the check also holds under cultures that print
                // 0,12.
                Assert.Contains("Solunum 2 0.12 1 Haftada", sukru.Replace(',', '.'));
            }
        }

        [Fact]
        public void UnknownCodesPrintTheirDefaultLabels()
        {
            using (var world = new World())
            {
                // Each row's values follow the column order. As Table types them, DOZ2 is decimal,
                // RECETETARIHI is DateTime and the rest are strings.
                var medicines = Table("BARKOD,ILACADI,ADET,KULLANIMSEKLI,DOZ1,DOZ2,PERIYOD,PERIYODBIRIMI",
                    new object[] { "1", "ILAC A", "1", "99", "1", 2.3456m, "1", "2" }, new object[] { "2", "ILAC B", "1", "11", "1", 1m, "1", "6" });
                // The empty PROVIZYONTIPI and RECETETURU 9 print their "Normal" defaults, and
                // RECETEALTTURU 3 prints as Yatan Reçetesi.
                var prescription = Table("ERECETENO,RECETETARIHI,PROVIZYONTIPI,PROTOKOLNO,TAKIPNO,RECETETURU,RECETEALTTURU",
                    new object[] { "X000009", new DateTime(2024, 5, 6), "", "P", "T", "9", "3" });
                DateTime before = DateTime.Now.AddSeconds(-1);

                // The diagnosis table has no rows, and the PDF is still written.
                world.Jobs.ExportPdf(medicines, Table("TANIKODU,TANIADI"), prescription, Table("OZLUKTCKIMLIKNO,ADISOYADI,CINSIYET", new object[] { "1", "Deneme Hasta", "Kadın" }));

                string text = Text(Directory.GetFiles(Path.Combine(Path.GetTempPath(), "PDFs"), "Deneme HastaX000009*.pdf").Single(f => File.GetLastWriteTime(f) >= before));
                Assert.Contains("Provizyon Tipi : Normal", text);
                Assert.Contains("Reçete Türü : Normal", text);
                Assert.Contains("Reçete Alt Türü : Yatan Reçetesi", text);
                // Unknown route 99 reads as oral, period units 2 and 6 as daily and yearly; doses are rounded to two places.
                Assert.Contains("ILAC A 1 Ağızdan( 1 2.35 1 Günde Oral)", text.Replace(',', '.'));
                // ILAC B's DOZ2 of 1 prints as a plain 1.
                Assert.Contains("ILAC B 1 Rektal 1 1 1 Yılda", text);
            }
        }

        private static System.Data.DataTable Table(string columns, params object[][] rows)
        {
            var table = new System.Data.DataTable();
            foreach (string column in columns.Split(','))
            {
                // Only RECETETARIHI and DOZ2 get typed columns, and Rows.Add converts each value
                // to its column's type.
                table.Columns.Add(column, column == "RECETETARIHI" ? typeof(DateTime) : column == "DOZ2" ? typeof(decimal) : typeof(string));
            }
            foreach (object[] row in rows)
            {
                table.Rows.Add(row);
            }
            return table;
        }

        private static string Text(string pdf)
        {
            using (PdfDocument document = PdfDocument.Open(pdf))
            {
                // Joins the words of all pages with single spaces, so labels such as "Provizyon
                // Tipi : Normal" compare as word sequences whatever the PDF's layout.
                return string.Join(" ", document.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
            }
        }
    }
}
