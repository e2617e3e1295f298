// Stand-in for Telerik UI for WinForms: GridViewSpreadExport and its renderer. RunExport writes
// the grid's visible columns and rows as a real .xlsx (one sheet, inline strings) with
// System.IO.Compression; CellFormatting may replace each cell's text.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Export;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    /// <summary>The spreadsheet cell being written; SetValue replaces its text.</summary>
    public class CellSelection
    {
        /// <summary>
        /// RunExport writes the sheet straight from the grid's visible rows and sends each cell's
        /// text through CellFormatting. The renderer, FileExportMode and ExportChildRowsGrouped are
        /// ignored, so an existing file is always replaced, where Telerik adds a sheet in
        /// NewSheetInExistingFile mode.
        /// </summary>
        internal string Text;
        public void SetValue(string value) { Text = value; }
        /// <summary>
        /// Numbers become text here and every cell is written as an inline string, whereas Telerik
        /// stores a numeric cell value.
        /// </summary>
        public void SetValue(double value) { Text = value.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    }
}

namespace Telerik.WinControls.UI.Export
{
    public enum HiddenOption { DoNotExport, ExportAlways, ExportAsHidden }
}

namespace Telerik.WinControls.Export
{
    public enum FileExportMode { CreateOrOverrideFile, NewSheetInExistingFile }

    public interface ISpreadExportRenderer { }

    public class SpreadExportRenderer : ISpreadExportRenderer { }

    public class CellFormattingEventArgs : EventArgs
    {
        public CellFormattingEventArgs(int gridRowIndex, GridViewCellInfo gridCellInfo, CellSelection cellSelection)
        {
            GridRowIndex = gridRowIndex;
            GridCellInfo = gridCellInfo;
            CellSelection = cellSelection;
        }

        public int GridRowIndex { get; }
        public GridViewCellInfo GridCellInfo { get; }
        public object CellSelection { get; }
        public GridViewDataColumn GridColumnIndex => GridCellInfo?.ColumnInfo;
    }

    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);

    public class GridViewSpreadExport
    {
        private readonly RadGridView _grid;

        public GridViewSpreadExport(RadGridView grid) { _grid = grid; }

        public event CellFormattingEventHandler CellFormatting;

        public FileExportMode FileExportMode { get; set; }
        public bool ExportChildRowsGrouped { get; set; }
        public HiddenOption HiddenColumnOption { get; set; }
        public string SheetName { get; set; } = "Sheet1";

        public void RunExport(string fileName, ISpreadExportRenderer renderer)
        {
            // ExportAsHidden is treated like ExportAlways here, so hidden columns come out
            // visible, unlike Telerik, which writes them as hidden columns.
            var columns = _grid.Columns.Where(c => HiddenColumnOption != HiddenOption.DoNotExport || c.IsVisible).Where(c => !(c is GridViewCommandColumn)).ToList();
            var sheet = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            sheet.Append("<row>").Append(string.Concat(columns.Select(c => Cell(c.HeaderText)))).Append("</row>");
            int index = 0;
            foreach (var row in _grid.Rows.Where(r => r.IsVisible))
            {
                sheet.Append("<row>");
                foreach (var column in columns)
                {
                    var cell = row.Cells[column.Name];
                    var selection = new CellSelection { Text = RadGridView.Format(column, cell.Value) };
                    CellFormatting?.Invoke(this, new CellFormattingEventArgs(index, cell, selection));
                    sheet.Append(Cell(selection.Text));
                }
                sheet.Append("</row>");
                index++;
            }
            sheet.Append("</sheetData></worksheet>");

            if (File.Exists(fileName))
                File.Delete(fileName);
            using (var zip = ZipFile.Open(fileName, ZipArchiveMode.Create))
            {
                Entry(zip, "[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Entry(zip, "_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Entry(zip, "xl/workbook.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"" + SecurityElement.Escape(SheetName) + "\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Entry(zip, "xl/_rels/workbook.xml.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                Entry(zip, "xl/worksheets/sheet1.xml", sheet.ToString());
            }
        }

        private static string Cell(string text) => "<c t=\"inlineStr\"><is><t>" + SecurityElement.Escape(text ?? string.Empty) + "</t></is></c>";

        private static void Entry(ZipArchive zip, string name, string content)
        {
            using (var writer = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
                writer.Write(content);
        }
    }
}
