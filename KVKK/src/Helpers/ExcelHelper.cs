/*
 * Exports a Telerik grid view to an .xlsx file in the current user's Downloads folder and returns
 * the full path of that file.
 */
using System.IO;
using Telerik.WinControls.Export;
using Syroot.Windows.IO;

namespace KVKK.Helpers
{
    public class ExcelHelper
    {
        public static string ExportToExcel(GridViewSpreadExport spreadExporter,string filename)
        {
            // An existing file with the same name is overwritten.
            spreadExporter.FileExportMode = FileExportMode.CreateOrOverrideFile;

            // export child rows in a single sheet
            spreadExporter.ExportChildRowsGrouped = true;
            // Hidden grid columns are left out of the spreadsheet.
            spreadExporter.HiddenColumnOption = Telerik.WinControls.UI.Export.HiddenOption.DoNotExport;

            // perform export

            

            SpreadExportRenderer renderer = new SpreadExportRenderer();
            
            // For example, filename "Report" becomes "<Downloads>\Report.xlsx".
            var targetFilePath = Path.Combine(new KnownFolder(KnownFolderType.Downloads).Path, filename + ".xlsx");
            spreadExporter.RunExport(targetFilePath, renderer);

            return targetFilePath;
        }
    }
}
