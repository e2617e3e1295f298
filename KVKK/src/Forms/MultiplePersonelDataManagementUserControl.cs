/*
 * Lists personal-data permission records for many employees at once, filtered by firm, company,
 * active status and job-quit date range, and lets the user bulk-add or bulk-delete permissions and
 * export the grid to a spreadsheet. Load binds an empty list so the grid's columns exist, then
 * SetGridColumnsAndRows styles them by index and LoadFilters fills the dropdowns. Button handlers
 * read the controls through GetFilterValues into _permissionFilter, the shared state that later
 * refreshes reuse. CellFormatting and ValueChanged together keep anonymised rows from being
 * checked for deletion.
 */
using KVKK.Business.Interfaces.Common;
using KVKK.Business.Interfaces.Permission;
using KVKK.Componenets.Common;
using KVKK.Helpers;
using KVKK.Lib.Constants;
using KVKK.Lib.Extensions;
using KVKK.Lib.Helpers;
using KVKK.Lib.Logger;
using KVKK.Objects.Domain.Permission;
using KVKK.Objects.Enums;
using System;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls.Export;

namespace KVKK.Forms
{
    public partial class MultiplePersonelDataManagementUserControl : BaseUserControl
    {
        #region Private fields
        private IPermissionBusiness _permissionBusiness;
        private IFirmBusiness _firmBusiness;
        private ICompanyBusiness _companyBusiness;
        /// <summary>
        /// Last filter built by the list or add buttons, or the default from LoadFilters; the
        /// refresh after a delete uses this rather than the current control values.
        /// </summary>
        private MultiplePermissionFilterDTO _permissionFilter;
        #endregion

        #region Ctor
        public MultiplePersonelDataManagementUserControl()
        {
            InitializeComponent();
            _permissionBusiness = new Business.Permission.PermissionBusiness();
            _firmBusiness = new Business.Common.FirmBusiness();
            _companyBusiness = new Business.Common.CompanyBusiness();
        }
        #endregion

        #region Methods
        private void MultiplePersonelDataManagementUserControl_Load(object sender, EventArgs e)
        {
            // Binding an empty list makes the grid generate one column per
            // MultiplePermissionGridDTO property after the designer's checkbox column at index 0,
            // so SetGridColumnsAndRows can address columns by index before any data is fetched.
            radGridPermissionRecord.DataSource = new System.Collections.Generic.List<MultiplePermissionGridDTO>();
            SetGridColumnsAndRows();
            LoadFilters();
        }

        private void LoadFilters()
        {
            // Detaching first stops binding and resetting the selection from firing the handler,
            // so no company lookup runs during load and no firm starts selected.
            radDropDownListGroupCompany.SelectedIndexChanged -= radDropDownListGroupCompany_SelectedIndexChanged;
            radDropDownListGroupCompany.DataSource = _firmBusiness.GetAll();
            radDropDownListGroupCompany.DisplayMember = "Name";
            radDropDownListGroupCompany.ValueMember = "FirmCode";
            radDropDownListGroupCompany.SelectedIndex = -1;
            radDropDownListGroupCompany.SelectedIndexChanged += radDropDownListGroupCompany_SelectedIndexChanged;
            radDropDownListIsActive.DataSource = EnumHelper.GetEnumSelectList<EmployeeActiveStatusEnum>();
            radDropDownListIsActive.DisplayMember = "Text";
            radDropDownListIsActive.ValueMember = "Value";
            // ALL seçili gelecek.
            radDropDownListIsActive.SelectedIndex = (int)EmployeeActiveStatusEnum.All;
            // A default filter exists before any listing, so a delete right after load refreshes
            // with status All.
            _permissionFilter = new MultiplePermissionFilterDTO();
            _permissionFilter.EmployeeActiveStatus = EmployeeActiveStatusEnum.All;
        }

        /// <summary>
        /// Column indexes follow the DTO's property order, so adding, removing or reordering
        /// properties shifts every index below and changes which columns are hidden, renamed or
        /// read-only.
        /// </summary>
        public void SetGridColumnsAndRows()
        {
            GridFilterHelper.SetDateTimeColumnFilterFormat(radGridPermissionRecord);
            radGridPermissionRecord.Columns[1].IsVisible = false;
            radGridPermissionRecord.Columns[2].HeaderText = "Özlük Id";
            radGridPermissionRecord.Columns[3].HeaderText = "Sicil No";
            radGridPermissionRecord.Columns[4].IsVisible = false;
            radGridPermissionRecord.Columns[5].HeaderText = "Kurum/İşletme";
            radGridPermissionRecord.Columns[6].HeaderText = "İşyeri";
            radGridPermissionRecord.Columns[7].HeaderText = "Adı Soyadı";
            radGridPermissionRecord.Columns[8].IsVisible = false;
            radGridPermissionRecord.Columns[9].IsVisible = false;
            radGridPermissionRecord.Columns[10].HeaderText = "Kategori";
            radGridPermissionRecord.Columns[11].HeaderText = "Kişisel Veri Alanı";
            radGridPermissionRecord.Columns[12].HeaderText = "Kişisel Veri İzni";
            radGridPermissionRecord.Columns[13].HeaderText = "İzin Başlangıç Tarihi";
            radGridPermissionRecord.Columns[13].FormatString = "{0: dd/MM/yyyy}";
            radGridPermissionRecord.Columns[14].HeaderText = "İzin Bitiş Tarihi";
            radGridPermissionRecord.Columns[14].FormatString = "{0: dd/MM/yyyy}";
            radGridPermissionRecord.Columns[15].HeaderText = "İzin İptal Tarihi";
            radGridPermissionRecord.Columns[15].FormatString = "{0: dd/MM/yyyy}";
            radGridPermissionRecord.Columns[16].HeaderText = "Açıklama";
            radGridPermissionRecord.Columns[17].HeaderText = "İşlem Yapan";
            radGridPermissionRecord.Columns[18].HeaderText = "İşlem Tarihi";
            radGridPermissionRecord.Columns[18].FormatString = "{0: dd/MM/yyyy}";
            radGridPermissionRecord.Columns[19].IsVisible = false;
            radGridPermissionRecord.Columns[20].IsVisible = false;
            radGridPermissionRecord.Columns[21].HeaderText = "Anonimleşti";
            radGridPermissionRecord.Columns[22].HeaderText = "Anonimleşme Tarihi";
            radGridPermissionRecord.Columns[22].FormatString = "{0: dd/MM/yyyy}";

            radGridPermissionRecord.Columns[2].Width = 80;
            radGridPermissionRecord.Columns[3].Width = 80;
            radGridPermissionRecord.Columns[5].Width = 150;
            radGridPermissionRecord.Columns[6].Width = 150;
            radGridPermissionRecord.Columns[7].Width = 150;
            radGridPermissionRecord.Columns[10].Width = 100;
            radGridPermissionRecord.Columns[11].Width = 100;
            radGridPermissionRecord.Columns[12].Width = 100;
            radGridPermissionRecord.Columns[13].Width = 130;
            radGridPermissionRecord.Columns[14].Width = 130;
            radGridPermissionRecord.Columns[15].Width = 130;
            radGridPermissionRecord.Columns[16].Width = 100;
            radGridPermissionRecord.Columns[17].Width = 100;
            radGridPermissionRecord.Columns[18].Width = 130;
            radGridPermissionRecord.Columns[21].Width = 100;
            radGridPermissionRecord.Columns[22].Width = 130;

            radGridPermissionRecord.Columns[2].ReadOnly = true;
            radGridPermissionRecord.Columns[3].ReadOnly = true;
            radGridPermissionRecord.Columns[5].ReadOnly = true;
            radGridPermissionRecord.Columns[6].ReadOnly = true;
            radGridPermissionRecord.Columns[7].ReadOnly = true;
            radGridPermissionRecord.Columns[10].ReadOnly = true;
            radGridPermissionRecord.Columns[11].ReadOnly = true;
            radGridPermissionRecord.Columns[12].ReadOnly = true;
            radGridPermissionRecord.Columns[13].ReadOnly = true;
            radGridPermissionRecord.Columns[14].ReadOnly = true;
            radGridPermissionRecord.Columns[15].ReadOnly = true;
            radGridPermissionRecord.Columns[16].ReadOnly = true;
            radGridPermissionRecord.Columns[17].ReadOnly = true;
            radGridPermissionRecord.Columns[18].ReadOnly = true;
            radGridPermissionRecord.Columns[19].ReadOnly = true;
            radGridPermissionRecord.Columns[22].ReadOnly = true;
        }

        private bool ValidateFilter(MultiplePermissionFilterDTO permissionFilter)
        {
            // Only the job-quit date range is checked; the other filter fields need no validation.
            return ValidateDateRange(permissionFilter);
        }

        /// <summary>
        /// Checks run in order and the first failure writes its message to the red label and
        /// returns false; on success the label is cleared. Equal begin and end dates before today
        /// pass, because the second test is a strict greater-than.
        /// </summary>
        private bool ValidateDateRange(MultiplePermissionFilterDTO permissionFilter)
        {
            // && binds tighter than ||, so this is true when exactly one of the two dates is set;
            // both empty passes and means no date filter.
            if (permissionFilter.JobQuitDateRangeBegin != null && permissionFilter.JobQuitDateRangeEnd == null || permissionFilter.JobQuitDateRangeBegin == null && permissionFilter.JobQuitDateRangeEnd != null)
            {
                radLabelValidationMessage.Text = "Başlangıç ve bitiş tarihlerini birlikte girmelisiniz.";
                return false;
            }

            if (permissionFilter.JobQuitDateRangeBegin != null && permissionFilter.JobQuitDateRangeEnd != null && permissionFilter.JobQuitDateRangeBegin > permissionFilter.JobQuitDateRangeEnd)
            {
                radLabelValidationMessage.Text = "Başlangıç tarihi, bitiş tarihinden küçük olmalıdır.";
                return false;
            }

            // DateTime.Now.Date is midnight today, so a range ending today fails: begin two days
            // ago and end today is rejected, while begin two days ago and end yesterday passes.
            if (permissionFilter.JobQuitDateRangeBegin != null && permissionFilter.JobQuitDateRangeEnd != null && (permissionFilter.JobQuitDateRangeBegin >= DateTime.Now.Date || permissionFilter.JobQuitDateRangeEnd >= DateTime.Now.Date))
            {
                radLabelValidationMessage.Text = "Tarih filtresinin günün tarihinden küçük olması gerekmektedir.";
                return false;
            }

            radLabelValidationMessage.Text = string.Empty;
            return true;
        }

        /// <summary>
        /// Confirmation is asked before checking whether any row is ticked, so the "select at least
        /// one record" notice appears only after the user answers Yes.
        /// </summary>
        private void deletePermissionRecordButton_Click(object sender, EventArgs e)
        {
            bool hasAnyRecord = false;
            var confirmResult = MessageBoxHelper.ShowConfirmation(this, "Seçili kayıtları silmek istediğinize emin misiniz ?", string.Empty);
            if (confirmResult == DialogResult.Yes)
            {
                foreach (var row in radGridPermissionRecord.Rows)
                {
                    // The unbound checkbox cell is null until it is first ticked, so null is
                    // tested before the cast.
                    if (row.Cells["checkBoxColumn"].Value != null && (bool)row.Cells["checkBoxColumn"].Value)
                    {
                        hasAnyRecord = true;
                        // Each ticked row is deleted by its own business call; the grid is
                        // refreshed once after the loop, not per row.
                        PermissionDTO permission = ((MultiplePermissionGridDTO)row.DataBoundItem).InjectFrom<PermissionDTO>(false);
                        _permissionBusiness.Delete(permission);
                    }
                }

                if (hasAnyRecord)
                {
                    RefreshGridDataSource(_permissionFilter);
                }
                else
                {
                    MessageBoxHelper.ShowInfo(this, "Silme işlemi için en az bir kayıt seçilmeli.", "Uyarı");
                }
            }
        }

        private void radButtonAddPermission_Click(object sender, EventArgs e)
        {
            // The current control values replace _permissionFilter and are passed to the dialog;
            // the grid is refreshed with the same filter once the modal dialog closes, whatever
            // its result.
            _permissionFilter = GetFilterValues();
            MultipleAddPermissionForm multipleAddPermissionForm = new MultipleAddPermissionForm(_permissionFilter);
            multipleAddPermissionForm.ShowDialog();
            RefreshGridDataSource(_permissionFilter);
        }

        private void radButtonEmployeeLookup_Click(object sender, EventArgs e)
        {
            // The lookup form is shown modally with the hosting form as owner, and the ownership
            // link is removed once ShowDialog returns.
            Form parentForm = this.FindForm();
            EmployeeLookupForm employeeLookupForm = new EmployeeLookupForm(LookupSenderTypeEnum.SpecialDataManagement);
            employeeLookupForm.Owner = parentForm;
            employeeLookupForm.ShowDialog();
            parentForm.RemoveOwnedForm(employeeLookupForm);
        }

        private void listPermissionRecordsButton_Click(object sender, EventArgs e)
        {
            // _permissionFilter is overwritten before validation, so a later refresh after a
            // delete uses these values even when this listing was refused.
            _permissionFilter = GetFilterValues();
            if (ValidateFilter(_permissionFilter))
            {
                RefreshGridDataSource(_permissionFilter);
            }
        }

        public void RefreshGridDataSource(MultiplePermissionFilterDTO permissionFilter)
        {
            // Replacing the data source rebinds the whole grid with the business layer's result
            // for the filter.
            radGridPermissionRecord.DataSource = _permissionBusiness.GetMultiplePermissionGrid(permissionFilter);
        }

        /// <summary>
        /// Builds a fresh filter from the controls; unset parts keep the DTO's defaults, so no firm
        /// selected means FirmCode is not assigned.
        /// </summary>
        private MultiplePermissionFilterDTO GetFilterValues()
        {
            MultiplePermissionFilterDTO permissionFilter = new MultiplePermissionFilterDTO();
            if (radDropDownListIsActive.SelectedIndex != -1)
            {
                // The dropdown's index is cast straight to the enum, so the select list order must
                // match the enum values, as LoadFilters also assumes.
                permissionFilter.EmployeeActiveStatus = (EmployeeActiveStatusEnum)radDropDownListIsActive.SelectedIndex;
            }
            // NullableValue is null while the picker shows its "select a date" text, which
            // ValidateDateRange treats as an unset bound.
            permissionFilter.JobQuitDateRangeBegin = radDateTimePickerJobQuitDateRangeBegin.NullableValue;
            permissionFilter.JobQuitDateRangeEnd = radDateTimePickerJobQuitDateRangeEnd.NullableValue;
            if (radDropDownListGroupCompany.SelectedIndex != -1)
            {
                var firmItem = radDropDownListGroupCompany.SelectedItem.DataBoundItem as Objects.Domain.Common.FirmDTO;
                // A firm code of 0 is treated the same as no firm chosen.
                if (firmItem != null && firmItem.FirmCode != 0)
                    permissionFilter.FirmCode = firmItem.FirmCode;
            }
            if (radDropDownListCompany.SelectedIndex != -1)
            {
                var companyItem = radDropDownListCompany.SelectedItem.DataBoundItem as Objects.Domain.Common.CompanyDTO;
                // An empty company code is treated the same as no company chosen.
                if (companyItem != null && !string.IsNullOrEmpty(companyItem.Company))
                    permissionFilter.Company = companyItem.Company;
            }
            return permissionFilter;
        }

        /// <summary>
        /// Keeps the company list tied to the chosen firm: a valid firm loads its companies and
        /// clears the company selection, a cleared firm empties the company list.
        /// </summary>
        private void radDropDownListGroupCompany_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (radDropDownListGroupCompany.SelectedIndex != -1)
            {
                var firmItem = radDropDownListGroupCompany.SelectedItem.DataBoundItem as Objects.Domain.Common.FirmDTO;
                // When the selected item has FirmCode 0 or is not a FirmDTO, the company list is
                // left unchanged.
                if (firmItem != null && firmItem.FirmCode != 0)
                {
                    var companies = _companyBusiness.GetByFirm(firmItem.FirmCode);
                    radDropDownListCompany.DataSource = companies;
                    radDropDownListCompany.DisplayMember = "Title";
                    radDropDownListCompany.ValueMember = "Company";
                    radDropDownListCompany.SelectedIndex = -1;
                    return;
                }
            }
            else
            {
                radDropDownListCompany.DataSource = new System.Collections.Generic.List<Objects.Domain.Common.CompanyDTO>();
            }
        }

        private void radGridPermissionRecord_CellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
        {
            // Only cells of the designer's checkbox column are affected; every other cell keeps
            // its default formatting.
            if (e.CellElement is Telerik.WinControls.UI.GridDataCellElement cell && cell.Data.Name == "checkBoxColumn")
            {
                // Anonymised rows get a disabled checkbox, and the cell is also made read-only
                // through index 0, the checkbox column.
                if (cell.RowInfo.Cells["IsAnonymous"].Value.ToBool())
                {
                    cell.RowInfo.Cells[0].ReadOnly = true;
                    e.CellElement.Enabled = false;
                }
                else
                {
                    // Telerik grids reuse cell elements while scrolling, so the enabled state has
                    // to be restored here or a disabled look would carry over to non-anonymised
                    // rows.
                    e.CellElement.Enabled = true;
                }
            }
        }
        private void EnableQuitDateComponents()
        {
            radLabelJobQuitDate.Visible = true;
            radDateTimePickerJobQuitDateRangeBegin.Visible = true;
            radDateTimePickerJobQuitDateRangeEnd.Visible = true;
        }

        /// <summary>
        /// Clearing the hidden pickers as well as hiding them keeps stale dates out of the filter
        /// that GetFilterValues builds.
        /// </summary>
        private void DisableQuitDateComponents()
        {
            radLabelJobQuitDate.Visible = false;
            radDateTimePickerJobQuitDateRangeBegin.Visible = false;
            radDateTimePickerJobQuitDateRangeEnd.Visible = false;
            radDateTimePickerJobQuitDateRangeBegin.NullableValue = null;
            radDateTimePickerJobQuitDateRangeEnd.NullableValue = null;
        }

        private void radGridPermissionRecord_ValueChanged(object sender, EventArgs e)
        {
            // Any value change on a checkbox cell of an anonymised row is reverted to false, so a
            // header "check all" or keyboard toggle cannot mark those rows for deletion.
            var cell = sender as Telerik.WinControls.UI.GridViewCellInfo;
            if (cell != null)
            {
                bool isAnonymous = cell.RowInfo.Cells["IsAnonymous"].Value.ToBool();
                if (cell != null && cell.ColumnInfo.Name == "checkBoxColumn" && isAnonymous)
                {
                    cell.Value = false;
                }
            }
        }

        private void radDropDownListIsActive_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // The second entry of the status list hides and clears the quit-date range; every
            // other entry shows it again with empty pickers.
            if (radDropDownListIsActive.SelectedIndex == 1)
            {
                DisableQuitDateComponents();
            }
            else
            {
                EnableQuitDateComponents();
            }
        }

        private void radButtonSendToExcel_Click(object sender, EventArgs e)
        {
            // Seven group descriptors still export; with eight or more only the notice is shown
            // and no file is written.
            try
            {
                // Grid kolon grup 8 adet, daha fazlasi excelde scrollla gidiyor.
                if (radGridPermissionRecord.GroupDescriptors.Count > 7)
                    MessageBoxHelper.ShowInfo(this, "Gridi Excele göndermek için, grid kolon grup sayısı 8 den az olmalıdır.");
                else
                {
                    // The exporter works from the grid itself, so the current grouping, visible
                    // columns and bound rows are what reach the file.
                    GridViewSpreadExport spreadExporter = new GridViewSpreadExport(radGridPermissionRecord);
                    spreadExporter.CellFormatting += spreadExporter_CellFormatting;
                    // An existing file with the same name is replaced rather than causing an
                    // error.
                    spreadExporter.FileExportMode = FileExportMode.CreateOrOverrideFile;

                    ExcelHelper.ExportToExcel(spreadExporter, KVKKConstants.KVKKExcelFolderName);
                    MessageBoxHelper.ShowInfo(this, string.Format("Dosya İndirilenler klasöründe {0} adıyla oluşturulmuştur.", KVKKConstants.KVKKExcelFolderName));
                }
            }
            catch (IOException ex)
            {
                // A locked file gets a user warning; any other IOException is only logged, and
                // exceptions of other types are not caught here.
                if (ex.Message.Contains("because it is being used by another process"))
                {
                    MessageBoxHelper.ShowWarning(this, string.Format("{0} dosyası bilgisayarınızda açık durumda olduğu için yeni dosya yaratılamamaktadır. Lütfen dosyayı kapatıp tekrar deneyiniz.", KVKKConstants.KVKKExcelFolderName));
                }
                else
                {
                    Logger._log.Error("ExportToExcel : Beklenmeyen hata olustu.", ex);
                }
            }
        }

        /// <summary>
        /// CellFormattingEventArgs here comes from Telerik.WinControls.Export and handles
        /// spreadsheet cells, not grid cells, so it is a separate handler from the grid's own
        /// CellFormatting.
        /// </summary>
        private void spreadExporter_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            Telerik.WinControls.UI.GridViewCellInfo cellInfo = e.GridCellInfo;
            // GridRowIndex -1 is the header row; only boolean data cells are rewritten, writing
            // "Evet" for true and "Hayır" for false in place of the raw value.
            if (e.GridRowIndex > -1 && cellInfo != null && cellInfo.Value is bool)
            {
                string boolValue = (bool)e.GridCellInfo.Value ? "Evet" : "Hayır";
                (e.CellSelection as Telerik.Windows.Documents.Spreadsheet.Model.CellSelection).SetValue(boolValue);
            }
        }
        #endregion

    }
}
