/*
 * Builds a one-off A4 PDF from four DataTables and then opens it. ExportDataTableToPdf writes a
 * title, the date, a horizontal rule and a two-box summary taken from the first row of employeeDT
 * and prescirptionDT. It then passes diagnosisDT and medicineDT to the two table builders, which
 * share AddTableColums and AddTableRows to emit a header row of column names followed by one cell
 * per value. Switch statements turn numeric codes into fixed Turkish labels, and unknown codes
 * fall back to a default label. The file is written under the temp folder and must be fully closed
 * before it is launched.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.draw;
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;


namespace ERecete.Printing
{
    /// <summary>
    /// All members are static and keep no state between calls; FontPath is the only input they
    /// share.
    /// </summary>
    public class Print
    {
        /// <summary>The Courier font file: the one the host program's PrintFont setting names, else Windows' own.</summary>
        private static string FontPath => ConfigurationManager.AppSettings["PrintFont"] ?? "C:\\WINDOWS\\Fonts\\cour.ttf";

        /// <summary>
        /// Only Rows[0] of employeeDT and prescirptionDT is read, so an empty table throws. Column
        /// 1 of prescirptionDT must hold a DateTime, and medicineDT must have exactly eight columns
        /// to fit AddMedicineTable's widths.
        /// </summary>
        public static void ExportDataTableToPdf(DataTable medicineDT, DataTable diagnosisDT, DataTable prescirptionDT, DataTable employeeDT, string strHeader)
        {
            string pdfPath = Path.GetTempPath() + "PDFs\\";
            // Identity-H encoding lets the font draw characters outside a single-byte code page,
            // such as the Turkish letters used in the labels below.
            BaseFont bf = BaseFont.CreateFont(FontPath, "Identity-H", BaseFont.NOT_EMBEDDED);

            if (!Directory.Exists(pdfPath))
            {
                Directory.CreateDirectory(pdfPath);
            }

            // The name joins row 0 column 1 of employeeDT, row 0 column 0 of prescirptionDT and a
            // 14-digit timestamp down to the second. Two exports with the same values within one
            // second get the same name, and FileMode.Create replaces the earlier file.
            string fileName = employeeDT.Rows[0][1].ToString() + prescirptionDT.Rows[0][0].ToString() + DateTime.Now.ToString("yyyyMMddHHmmss") + ".pdf";
            // FileShare.None keeps every other process, including the viewer started at the end,
            // from opening the file until this stream is closed.
            FileStream stream = new FileStream(pdfPath + fileName, FileMode.Create, FileAccess.Write, FileShare.None);

            //PDF Oluşturluyor
            Document pdfDoc = new Document();
            // The page size is set before Open so that it already applies to the first page.
            pdfDoc.SetPageSize(PageSize.A4);
            // GetInstance binds the writer to the document, so everything added to pdfDoc after
            // Open is written into stream.
            PdfWriter writer = PdfWriter.GetInstance(pdfDoc, stream);
            pdfDoc.Open();

            //Header için font yapılandırması yapılıyor
            iTextSharp.text.Font headerFont = new iTextSharp.text.Font(bf, 14, iTextSharp.text.Font.BOLD, BaseColor.Black);
            Paragraph header = new Paragraph();
            header.Alignment = Element.ALIGN_CENTER;
            //Header
            header.Add(new Chunk(strHeader.ToUpper(), headerFont));
            pdfDoc.Add(header);

            //Tarih için font yapılandırması yapılıyor
            Paragraph pdfDate = new Paragraph();
            iTextSharp.text.Font subTitleFont = new iTextSharp.text.Font(bf, 8, iTextSharp.text.Font.ITALIC, BaseColor.Black);
            pdfDate.Alignment = Element.ALIGN_RIGHT;
            // The date follows the current culture's short date format, and the leading newline
            // puts a blank line under the title.
            pdfDate.Add(new Chunk("\nTarih : " + DateTime.Now.ToShortDateString(), subTitleFont));
            pdfDoc.Add(pdfDate);


            //Çizgi oluşturuluyor
            Paragraph line = new Paragraph(new Chunk(new LineSeparator(0F, 100F, BaseColor.Black, Element.ALIGN_LEFT, 1F)));
            pdfDoc.Add(line);

            iTextSharp.text.Font defaultFont = new iTextSharp.text.Font(bf, 9, iTextSharp.text.Font.BOLD, BaseColor.Black);

            //Header Tablosu oluşturalıyor
            PdfPTable headerTable = new PdfPTable(2);
            headerTable.TotalWidth = 500;
            headerTable.LockedWidth = true;
            // DefaultCell settings apply only to cells added from text. The two PdfPCell objects
            // below bypass them, which is why each cell sets its own white background and border
            // colour.
            headerTable.DefaultCell.Border = 0;
            headerTable.HorizontalAlignment = Element.ALIGN_CENTER;

            //1. KUTU OLUŞTURULUYOR HASTA BİLGİLERİ
            PdfPCell header1Cell1 = new PdfPCell();
            header1Cell1.BackgroundColor = BaseColor.White;
            //TC NO
            header1Cell1.AddElement(new Chunk("TC Kimlik No : " + employeeDT.Rows[0][0].ToString(), defaultFont));
            //ADI SOYADI
            header1Cell1.AddElement(new Chunk("Adı Soyadı : " + employeeDT.Rows[0][1].ToString(), defaultFont));
            //CİNSİYET
            header1Cell1.AddElement(new Chunk("Cinsiyet: " + employeeDT.Rows[0][2].ToString(), defaultFont));
            //PROTOKOL NO
            header1Cell1.AddElement(new Chunk("Protokol No : " + prescirptionDT.Rows[0][3].ToString(), defaultFont));
            //TAKİP NO
            header1Cell1.AddElement(new Chunk("Takip No : " + prescirptionDT.Rows[0][4].ToString(), defaultFont));
            //RENK
            header1Cell1.BorderColor = BaseColor.White;

            // Two cells fill the two columns of a single row: the first box goes on the left and
            // the second on the right.
            headerTable.AddCell(header1Cell1);

            //2. KUTU OLUŞTURULUYOR REÇETE BİLGİLERİ
            PdfPCell header1Cell2 = new PdfPCell();
            header1Cell2.BackgroundColor = BaseColor.White;
            //REÇETE ETTİKETNO
            header1Cell2.AddElement(new Chunk("E-Reçete No : " + prescirptionDT.Rows[0][0].ToString(), defaultFont));
            //REÇETE TARİHİ
            header1Cell2.AddElement(new Chunk("Reçete Tarihi : " + ((DateTime)prescirptionDT.Rows[0][1]).ToShortDateString(), defaultFont));
            //PROVİZYON TİPİ
            string provisionType = prescirptionDT.Rows[0][2].ToString();
            // The code is compared as text after ToString, so an int 3 and the string "3" both
            // match. DBNull becomes an empty string and, like any code outside 1 to 7, shows
            // "Normal".
            switch (provisionType)
            {
                case "1":
                    provisionType = "Normal";
                    break;
                case "2":
                    provisionType = "Trafik";
                    break;
                case "3":
                    provisionType = "Doğal Afet";
                    break;
                case "4":
                    provisionType = "Adli Vaka";
                    break;
                case "5":
                    provisionType = "İş Kazası";
                    break;
                case "6":
                    provisionType = "Meslek Hastalığı";
                    break;
                case "7":
                    provisionType = "Analık Hali";
                    break;
                default:
                    provisionType = "Normal";
                    break;
            }
            header1Cell2.AddElement(new Chunk("Provizyon Tipi : " + provisionType, defaultFont));
            //REÇETE TİPİ
            string recordType = prescirptionDT.Rows[0][5].ToString();
            // Codes 1 to 5 map to labels; any other value, including DBNull, shows the same label
            // as code 1.
            switch (recordType)
            {
                case "1":
                    recordType = "Normal";
                    break;
                case "2":
                    recordType = "Kırmızı";
                    break;
                case "3":
                    recordType = "Turuncu";
                    break;
                case "4":
                    recordType = "Mor";
                    break;
                case "5":
                    recordType = "Yeşil";
                    break;
                default:
                    recordType = "Normal";
                    break;
            }
            header1Cell2.AddElement(new Chunk("Reçete Türü : " + recordType, defaultFont));
            //REÇETe ALT TİPİ
            string recordSType = prescirptionDT.Rows[0][6].ToString();
            // Codes 1 to 8 map to labels; any other value shows the same label as code 1.
            switch (recordSType)
            {
                case "1":
                    recordSType = "Ayaktan Reçetesi";
                    break;
                case "2":
                    recordSType = "Yatan Reçetesi";
                    break;
                case "3":
                    recordSType = "Yatan Reçetesi";
                    break;
                case "4":
                    recordSType = "Günübirlik Reçetesi";
                    break;
                case "5":
                    recordSType = "Acil Reçetesi";
                    break;
                case "6":
                    recordSType = "Yeşil Alan Reçetesi";
                    break;
                case "7":
                    recordSType = "Evde Bakım Reçetesi";
                    break;
                case "8":
                    recordSType = "Gezici Sağlık Hizmeti Reçetesi";
                    break;
                default:
                    recordSType = "Ayaktan Reçetesi";
                    break;
            }
            header1Cell2.AddElement(new Chunk("Reçete Alt Türü : " + recordSType, defaultFont));
            //RENK
            header1Cell2.BorderColor = BaseColor.White;

            headerTable.AddCell(header1Cell2);

            //Header ınsert ediliyor
            pdfDoc.Add(headerTable);

            //BOŞLUK EKLENİYOR
            pdfDoc.Add(new Chunk("\n", headerFont));

            AddDiagnosisTable(diagnosisDT, pdfDoc);



            //BOŞLUK EKLENİYOR
            pdfDoc.Add(new Chunk("\n", headerFont));

            AddMedicineTable(medicineDT, pdfDoc);

            //Document ve stream kapatılıyo
            pdfDoc.Close();
            writer.Close();
            stream.Close();

            // Passing a file path relies on shell execution to open it in the program registered
            // for PDF files.
            Process.Start(pdfPath + fileName);
        }


        /// <summary>
        /// Builds the table from a retyped copy of dataTable, so codes are replaced with text
        /// labels without changing the caller's table.
        /// </summary>
        private static void AddMedicineTable(DataTable dataTable, Document document)
        {

            PdfPTable pdfPTable = new PdfPTable(dataTable.Columns.Count);
            pdfPTable.TotalWidth = 500;
            pdfPTable.LockedWidth = true;
            pdfPTable.HorizontalAlignment = Element.ALIGN_CENTER;

            // The eight widths sum to 500, which matches the locked TotalWidth, so each value
            // works as a width in points. SetWidths throws if the table does not have eight
            // columns.
            float[] widths = new float[] { 80f, 180f, 30f, 50f, 30f, 30f, 50f, 50f };

            pdfPTable.SetWidths(widths);

            //Uygulama Yolu ve Sıklık isimlerinin değiştirilmesi için yapıldı
            DataTable dataTable1 = dataTable.Clone();
            dataTable1.Columns[7].DataType = typeof(string);
            dataTable1.Columns[3].DataType = typeof(string);
            dataTable1.Columns[5].DataType = typeof(decimal);
            foreach (DataRow dr in dataTable.Rows)
            {
                dataTable1.ImportRow(dr);
            }

            // Rows were imported in order, so row i of the copy matches row i of the source; the
            // rounding step below reads the source through that match.
            for (int i = 0; i < dataTable1.Rows.Count; i++)
            {
                string sType = dataTable1.Rows[i][7].ToString();
                // Frequency codes 3 to 6 map to labels; every other value, including 1, 2 and
                // DBNull, becomes "Günde".
                switch (sType)
                {
                    case "3":
                        dataTable1.Rows[i][7] = "Günde";
                        break;
                    case "4":
                        dataTable1.Rows[i][7] = "Haftada";
                        break;
                    case "5":
                        dataTable1.Rows[i][7] = "Ayda";
                        break;
                    case "6":
                        dataTable1.Rows[i][7] = "Yılda";
                        break;
                    default:
                        dataTable1.Rows[i][7] = "Günde";
                        break;
                }

                // Math.Round on a decimal uses banker's rounding by default, so 2.345 becomes 2.34
                // and 2.355 becomes 2.36. Convert.ToDecimal throws on DBNull.
                dataTable1.Rows[i][5] = Math.Round(Convert.ToDecimal(dataTable.Rows[i][5]), 2);

                // Route codes "1" to "11" are matched as strings, so "1" and "10" never collide;
                // any other value gets the same label as code 1.
                switch (dataTable1.Rows[i][3].ToString())
                {
                    case "1":
                        dataTable1.Rows[i][3] = "Ağızdan(Oral)";
                        break;
                    case "2":
                        dataTable1.Rows[i][3] = "Cilt üzerine";
                        break;
                    case "3":
                        dataTable1.Rows[i][3] = "Solunum yolu";
                        break;
                    case "4":
                        dataTable1.Rows[i][3] = "Ağız içi";
                        break;
                    case "5":
                        dataTable1.Rows[i][3] = "Burun içi";
                        break;
                    case "6":
                        dataTable1.Rows[i][3] = "Dil altı";
                        break;
                    case "7":
                        dataTable1.Rows[i][3] = "Dış kulak yolu";
                        break;
                    case "8":
                        dataTable1.Rows[i][3] = "Kolon";
                        break;
                    case "9":
                        dataTable1.Rows[i][3] = "Intra müsküler";
                        break;
                    case "10":
                        dataTable1.Rows[i][3] = "Göz üzerine";
                        break;
                    case "11":
                        dataTable1.Rows[i][3] = "Rektal";
                        break;
                    default:
                        dataTable1.Rows[i][3] = "Ağızdan(Oral)";
                        break;
                }

            }

            // The copy, not the original, is rendered, so the labels and rounded values are what
            // appear in the PDF.
            AddTableColums(pdfPTable, dataTable1);

            AddTableRows(pdfPTable, dataTable1);

            document.Add(pdfPTable);
        }

        /// <summary>
        /// The widths 80 and 270 sum to the locked 350, so diagnosisDT must have exactly two
        /// columns or SetWidths throws.
        /// </summary>
        private static void AddDiagnosisTable(DataTable dataTable, Document document)
        {
            PdfPTable pdfPTable = new PdfPTable(dataTable.Columns.Count);
            pdfPTable.TotalWidth = 350;
            pdfPTable.LockedWidth = true;

            float[] widths = new float[] { 80f, 270f };

            pdfPTable.SetWidths(widths);

            AddTableColums(pdfPTable, dataTable);

            AddTableRows(pdfPTable, dataTable);

            document.Add(pdfPTable);
        }

        /// <summary>
        /// Adds one header cell per column, holding the column name upper-cased. Because the table
        /// has as many columns as the DataTable, these cells fill exactly the first row.
        /// </summary>
        private static void AddTableColums(PdfPTable table, DataTable dataTable)
        {
            BaseFont bf = BaseFont.CreateFont(FontPath, "Identity-H", BaseFont.NOT_EMBEDDED);
            iTextSharp.text.Font defaultFont = new iTextSharp.text.Font(bf, 9, iTextSharp.text.Font.BOLD, BaseColor.Black);

            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                PdfPCell pdfPCell = new PdfPCell();
                pdfPCell.BackgroundColor = BaseColor.White;
                pdfPCell.AddElement(new Chunk(dataTable.Columns[i].ColumnName.ToUpper(), defaultFont));
                table.AddCell(pdfPCell);
            }
        }

        private static void AddTableRows(PdfPTable table, DataTable dataTable)
        {
            BaseFont bf = BaseFont.CreateFont(FontPath, "Identity-H", BaseFont.NOT_EMBEDDED);
            iTextSharp.text.Font defaultFont = new iTextSharp.text.Font(bf, 9, iTextSharp.text.Font.BOLD, BaseColor.Black);

            // Cells are added row by row, and PdfPTable starts a new row after every Columns.Count
            // cells, so the grid lines up with the DataTable. Each value is shown through
            // ToString, so DBNull prints as an empty cell.
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                for (int k = 0; k < dataTable.Columns.Count; k++)
                {
                    PdfPCell pdfPCell = new PdfPCell();
                    pdfPCell.BackgroundColor = BaseColor.White;
                    pdfPCell.AddElement(new Chunk(dataTable.Rows[i][k].ToString(), defaultFont));
                    table.AddCell(pdfPCell);
                }
            }
        }

    }
}
