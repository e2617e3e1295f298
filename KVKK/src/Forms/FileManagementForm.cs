/*
 * Lists the files stored for one employee and lets the user add a file from disk, save a stored
 * file back to disk by double-clicking it, and delete one through a trash-can command column. The
 * employee id is fixed at construction and scopes every load and save. Construction binds an empty
 * list so the grid's columns exist and can be customised, and Load then binds the employee's real
 * files. Each action goes through the file business layer, and failures are shown to the user as
 * message boxes.
 */
using System;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using KVKK.Business.Interfaces.File;
using KVKK.Business.File;
using KVKK.Objects.Domain.File;
using KVKK.Helpers;
using KVKK.Extensions;
using System.Windows.Forms;
using System.Drawing;
using KVKK.Lib.Exceptions;
using KVKK.Lib.Extensions;

namespace KVKK.Forms
{
    public partial class FileManagementForm : BaseForm
    {
        readonly IFileBusiness _fileBusiness;
        readonly string _employeeId;

        public FileManagementForm(string employeeId)
        {
            // Empty ids are rejected as well as null ones, and this happens before any control is
            // created.
            if (string.IsNullOrEmpty(employeeId))
                throw new ArgumentNullException(nameof(employeeId));

            _employeeId = employeeId;
            _fileBusiness = new FileBusiness();
            InitializeComponent();
            InitializeComponentCustom();
        }

        void InitializeComponentCustom()
        {
            InitializeFileGrid();
        }

        void InitializeFileGrid()
        {
            // Binding an empty typed list makes the grid generate the FileId and FileNameDisplay
            // columns, which the next lines hide and relabel before real data arrives.
            radGridFile.DataSource = new System.Collections.Generic.List<FileManagementGridDTO>();
            radGridFile.Columns["FileId"].IsVisible = false;
            radGridFile.Columns["FileNameDisplay"].HeaderText = "Dosya";
            radGridFile.Columns["FileNameDisplay"].Width = 300;
            radGridFile.Columns["FileNameDisplay"].ReadOnly = true;

            GridViewCommandColumn removeColumn = new GridViewCommandColumn()
            {
                Name = "removeColumn",
                Width = 70,
                Image = KVKK.Properties.Resources.TrashCan,
                ImageAlignment = ContentAlignment.MiddleCenter,
                AllowNaturalSort = false,
                AllowReorder = false,
                AllowResize = false,
                AllowSort = false,
                VisibleInColumnChooser = false
            };

            radGridFile.MasterTemplate.Columns.Add(removeColumn);
        }

        void FileManagementForm_Load(object sender, EventArgs e)
        {
            RefreshFileGridDataSource();
        }

        void radButtonAddFile_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog()
                {
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop)
                };

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = openFileDialog.FileName;
                    _fileBusiness.Save(_employeeId, fileName);
                }

                // The grid is reloaded whether or not a file was chosen, so cancelling the dialog
                // still refreshes the list.
                RefreshFileGridDataSource();
            }
            catch (KVKK.Lib.Exceptions.ValidationException ex)
            {
                ex.ShowAsMessageBox(this);
            }
            catch (Exception ex)
            {
                ex.ShowAsMessageBox(this);
            }
        }

        void RefreshFileGridDataSource()
        {
            radGridFile.DataSource = _fileBusiness.GetFileManagementGridByEmployeeId(_employeeId);
        }

        private void radGridFile_CommandCellClick(object sender, GridViewCellEventArgs e)
        {
            // The sender here is the clicked command cell element, which carries both its column
            // and its row.
            GridCommandCellElement currentCell = (GridCommandCellElement)sender;

            if (currentCell.ColumnInfo.Name == "removeColumn")
            {
                GridViewRowInfo currentRow = currentCell.RowInfo;
                // The row's hidden FileId cell supplies the key used for both the lookup and the
                // deletion.
                int id = currentRow.Cells[nameof(FileManagementGridDTO.FileId)].Value.ToInt();
                // The file is fetched only to show its name followed by its extension in the
                // confirmation text.
                var fileDTO = _fileBusiness.Get(id);

                string warningMessage = $"Dosyayı silmek istediğinize emin misiniz ?{Environment.NewLine}{fileDTO.Name}{fileDTO.Extension}";
                var dialogResult = MessageBoxHelper.ShowConfirmation(this, warningMessage);
                if (dialogResult == DialogResult.Yes)
                {
                    _fileBusiness.Delete(id);
                    // The row is removed from the grid directly instead of the data source being
                    // reloaded.
                    radGridFile.Rows.Remove(currentRow);
                }
            }
        }

        private void radGridFile_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            if (radGridFile.CurrentRow == null)
                return;

            // Non-data rows such as the header are ignored, and so are rows with no FileId value.
            if (radGridFile.CurrentRow.RowElementType != typeof(GridDataRowElement))
                return;

            if (radGridFile.CurrentRow.Cells[nameof(FileManagementGridDTO.FileId)].Value == null)
                return;

            try
            {
                int fileId = radGridFile.CurrentRow.Cells[nameof(FileManagementGridDTO.FileId)].Value.ToInt();
                var fileDTO = _fileBusiness.Get(fileId);

                SaveFileDialog dialog = new SaveFileDialog()
                {
                    FileName = fileDTO.Name,
                    DefaultExt = fileDTO.Extension,
                    RestoreDirectory = true,
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop)
                };

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string folderPath = dialog.FileName;
                    // Writes the stored bytes to the chosen path, replacing any file already
                    // there.
                    System.IO.File.WriteAllBytes(folderPath, fileDTO.Content);

                    string infoMessage = $"Dosya kaydedildi.{Environment.NewLine}{folderPath}";
                    MessageBoxHelper.ShowInfo(this, infoMessage, "İşlem Başarılı");
                }
            }
            catch (Exception ex)
            {
                ex.ShowAsMessageBox(this);
            }
        }
    }
}
