/*
 * Filters permission records, lists them in a grid, anonymizes the rows the user checks, and
 * exports the grid to Excel. On load the grid gets an empty list so its bound columns exist before
 * they are set up by index. Then the filter controls are filled and the anonymization-date pickers
 * are shown or hidden. Listing builds a PermissionFilterDTO from the controls, validates it, keeps
 * it in _permissionFilter and rebinds the grid. Anonymizing collects the Id of each checked row
 * and runs MakeAnonymous for each on a background task, ticking a progress form through Invoke,
 * then reruns the stored filter.
 */
using KVKK.Business.Common;
using KVKK.Business.Interfaces.Common;
using KVKK.Business.Interfaces.Permission;
using KVKK.Business.Permission;
using KVKK.Extensions;
using KVKK.Helpers;
using KVKK.Lib.Constants;
using KVKK.Lib.Exceptions;
using KVKK.Lib.Extensions;
using KVKK.Lib.Helpers;
using KVKK.Lib.Logger;
using KVKK.Objects;
using KVKK.Objects.Domain.Common;
using KVKK.Objects.Domain.Employee;
using KVKK.Objects.Domain.Permission;
using KVKK.Objects.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.WinControls.Export;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace KVKK.Forms
{
    public partial class AnonymizationUserControl : BaseUserControl
    {
        /// <summary>
        /// Parameterless callback type matching TickProgress, so the worker thread can hand it to
        /// Control.Invoke.
        /// </summary>
        public delegate void DelegateTickProgress();
        private readonly IPermissionBusiness _permissionBusiness;
        private readonly IFirmBusiness _firmBusiness;
        private readonly ICompanyBusiness _companyBusiness;
        /// <summary>
        /// Set by SetSelectedEmployee and reset by ClearFilters; GetFilterValues turns it into the
        /// EmployeeId filter, or null when no employee is chosen.
        /// </summary>
        private EmployeeLookupDTO _selectedEmployee;
        /// <summary>
        /// Last filter that passed validation when listing; reused to refresh the grid after
        /// anonymization, so that refresh ignores filter edits made since the last listing.
        /// </summary>
        private PermissionFilterDTO _permissionFilter;
        /// <summary>
        /// Form that is disabled while anonymization runs and enabled again in the handler's
        /// finally block.
        /// </summary>
        private readonly Form _parentForm;
        /// <summary>
        /// Exists only while an anonymization run is in progress; CleanUpOperationStatusForm closes
        /// it and sets it back to null.
        /// </summary>
        private OperationStatusForm _operationStatusForm;
        /// <summary>
        /// Bound to TickProgress in the constructor; MakeAnonymousAsync invokes it once per
        /// processed record.
        /// </summary>
        public DelegateTickProgress _delegateTickProgress;


        /// <summary>
        /// The business objects are created before InitializeComponent, so they already exist when
        /// the designer-wired Load handler uses them.
        /// </summary>
        public AnonymizationUserControl(Form parentForm)
        {
            _permissionBusiness = new PermissionBusiness();
            _firmBusiness = new FirmBusiness();
            _companyBusiness = new CompanyBusiness();
            _parentForm = parentForm;
            _delegateTickProgress = TickProgress;
            InitializeComponent();
        }

        /// <summary>
        /// Any SelectedIndex other than the Hayir enum value reads as true, not just the Evet item.
        /// </summary>
        public bool IsAnonymousSelected
        {
            get
            {
                if (radDropDownListIsAnonymous.SelectedIndex != (int)IsAnonymousComboEnum.Hayir)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke; the null-conditional makes a tick that arrives
        /// after cleanup do nothing.
        /// </summary>
        private void TickProgress()
        {
            _operationStatusForm?.IncreaseProgressBarValue();
        }

        /// <summary>
        /// The order matters: the data source must exist before columns are addressed by index, and
        /// the filters must be loaded before the component status is read from the IsAnonymous
        /// dropdown.
        /// </summary>
        private void AnonymousUserControl_Load(object sender, EventArgs e)
        {
            // Binding an empty list makes the grid generate the DTO's columns, which
            // SetGridColumnsAndRows then configures by position.
            radGridPermissionRecord.DataSource = new List<PermissionAnonymGridDTO>();
            SetGridColumnsAndRows();
            LoadFilters();
            SetAnonymousComponentsStatus();
        }

        /// <summary>
        /// Sets the IsAnonymous dropdown to Hayir, then fills the firm dropdown with all firms and
        /// leaves none selected.
        /// </summary>
        private void LoadFilters()
        {
            radDropDownListIsAnonymous.SelectedIndex = (int)IsAnonymousComboEnum.Hayir;
            // The firm handler is detached while binding, so setting DataSource and SelectedIndex
            // does not load a company list; it is attached again afterwards.
            radDropDownListFirm.SelectedIndexChanged -= radDropDownListFirm_SelectedIndexChanged;
            radDropDownListFirm.DataSource = _firmBusiness.GetAll();
            radDropDownListFirm.DisplayMember = "Name";
            radDropDownListFirm.ValueMember = "FirmCode";
            radDropDownListFirm.SelectedIndex = -1;
            radDropDownListFirm.SelectedIndexChanged += radDropDownListFirm_SelectedIndexChanged;
        }

        /// <summary>
        /// Indexes assume the designer's checkbox column stays at 0 and the bound columns follow in
        /// the DTO's property order; adding or reordering DTO properties shifts every header, width
        /// and read-only setting below.
        /// </summary>
        private void SetGridColumnsAndRows()
        {
            GridFilterHelper.SetDateTimeColumnFilterFormat(radGridPermissionRecord);
            // Columns 1, 4, 8, 9, 19 and 20 are hidden but stay in the grid;
            // GetSelectedPermissionIdList reads the Id cell by name, not by position.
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
            radGridPermissionRecord.Columns[23].HeaderText = "Anonimleştiren Kullanıcı";
            radGridPermissionRecord.Columns[2].Width = 80;
            radGridPermissionRecord.Columns[3].Width = 80;
            radGridPermissionRecord.Columns[5].Width = 150;
            radGridPermissionRecord.Columns[6].Width = 200;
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
            radGridPermissionRecord.Columns[23].Width = 130;
            // Every visible data column is read-only except 21, so the only cell meant for input
            // is the checkbox column.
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
            radGridPermissionRecord.Columns[23].ReadOnly = true;
        }

        /// <summary>
        /// Nothing is bound when validation fails; ValidateDateRange has already put the reason in
        /// the validation label.
        /// </summary>
        private void radButtonListPermissionRecords_Click(object sender, EventArgs e)
        {
            _permissionFilter = GetFilterValues();
            if (ValidateFilter(_permissionFilter) == true)
            {
                RefreshGridDataSource(_permissionFilter);
            }
        }

        /// <summary>
        /// Runs when IsAnonymousSelected is true: the anonymize button is disabled and the
        /// anonymization-date range pickers are shown.
        /// </summary>
        private void EnableAnonymousComponents()
        {
            radButtonMakeAnonymous.Enabled = false;
            radLabelAnonymousDate.Visible = true;
            radDateTimePickerAnonymousDateRangeBegin.Visible = true;
            radDateTimePickerAnonymousDateRangeEnd.Visible = true;
        }

        /// <summary>
        /// Runs when IsAnonymousSelected is false: the anonymize button is enabled and the
        /// anonymization-date range pickers are hidden.
        /// </summary>
        private void DisableAnonymousComponents()
        {
            radButtonMakeAnonymous.Enabled = true;
            radLabelAnonymousDate.Visible = false;
            radDateTimePickerAnonymousDateRangeBegin.Visible = false;
            radDateTimePickerAnonymousDateRangeEnd.Visible = false;
            // GetFilterValues reads the pickers whether they are visible or not, so they are
            // cleared here to keep a hidden date range out of the query.
            radDateTimePickerAnonymousDateRangeBegin.NullableValue = null;
            radDateTimePickerAnonymousDateRangeEnd.NullableValue = null;
        }

        private bool ValidateFilter(PermissionFilterDTO permissionFilter)
        {
            return ValidateDateRange(permissionFilter);
        }

        /// <summary>
        /// Checks in four tiers and stops at the first that fails: both ends present, begin not
        /// after end, past-only ranges, then the anonymization range. Only the first failure's
        /// message reaches the label.
        /// </summary>
        private bool ValidateDateRange(PermissionFilterDTO permissionFilter)
        {
            // A range with only one end set is rejected for each of the four date pairs; a range
            // with both ends null passes and means no filtering on that date.
            if ((permissionFilter.AnonymousDateRangeBegin != null && permissionFilter.AnonymousDateRangeEnd == null)
                || (permissionFilter.AnonymousDateRangeBegin == null && permissionFilter.AnonymousDateRangeEnd != null)
                || (permissionFilter.PermissionEndDateRangeBegin != null && permissionFilter.PermissionEndDateRangeEnd == null)
                || (permissionFilter.PermissionEndDateRangeBegin == null && permissionFilter.PermissionEndDateRangeEnd != null)
                || (permissionFilter.PermissionCancelDateRangeBegin != null && permissionFilter.PermissionCancelDateRangeEnd == null)
                || (permissionFilter.PermissionCancelDateRangeBegin == null && permissionFilter.PermissionCancelDateRangeEnd != null)
                || (permissionFilter.JobQuitDateRangeBegin != null && permissionFilter.JobQuitDateRangeEnd == null)
                || (permissionFilter.JobQuitDateRangeBegin == null && permissionFilter.JobQuitDateRangeEnd != null))
            {
                // Begin later than end fails; equal begin and end passes, so a single-day range is
                // allowed.
                radLabelValidationMessage.Text = "Başlangıç ve bitiş tarihlerini birlikte girmelisiniz.";
                return false;
            }
            else if ((permissionFilter.AnonymousDateRangeBegin != null && permissionFilter.AnonymousDateRangeEnd != null && permissionFilter.AnonymousDateRangeBegin > permissionFilter.AnonymousDateRangeEnd)
                || (permissionFilter.PermissionEndDateRangeBegin != null && permissionFilter.PermissionEndDateRangeEnd != null && permissionFilter.PermissionEndDateRangeBegin > permissionFilter.PermissionEndDateRangeEnd)
                || (permissionFilter.PermissionCancelDateRangeBegin != null && permissionFilter.PermissionCancelDateRangeEnd != null && permissionFilter.PermissionCancelDateRangeBegin > permissionFilter.PermissionCancelDateRangeEnd)
                || (permissionFilter.JobQuitDateRangeBegin != null && permissionFilter.JobQuitDateRangeEnd != null && permissionFilter.JobQuitDateRangeBegin > permissionFilter.JobQuitDateRangeEnd))
            {
                // The permission end, permission cancel and job quit ranges must end before today:
                // a range ending today fails here because of >=.
                radLabelValidationMessage.Text = "Başlangıç tarihi, bitiş tarihinden küçük olmalıdır.";
                return false;
            }
            else if ((permissionFilter.PermissionEndDateRangeBegin != null && permissionFilter.PermissionEndDateRangeEnd != null && (permissionFilter.PermissionEndDateRangeBegin >= DateTime.Now.Date || permissionFilter.PermissionEndDateRangeEnd >= DateTime.Now.Date))
                || (permissionFilter.PermissionCancelDateRangeBegin != null && permissionFilter.PermissionCancelDateRangeEnd != null && (permissionFilter.PermissionCancelDateRangeBegin >= DateTime.Now.Date || permissionFilter.PermissionCancelDateRangeEnd >= DateTime.Now.Date))
                || (permissionFilter.JobQuitDateRangeBegin != null && permissionFilter.JobQuitDateRangeEnd != null && (permissionFilter.JobQuitDateRangeBegin >= DateTime.Now.Date || permissionFilter.JobQuitDateRangeEnd >= DateTime.Now.Date)))
            {
                // The anonymization range may include today, since only dates after today fail. A
                // range ending today passes here but would fail for the other three ranges.
                radLabelValidationMessage.Text = "Tarih filtresinin günün tarihinden küçük olması gerekmektedir.";
                return false;
            }
            else if (permissionFilter.AnonymousDateRangeBegin != null && permissionFilter.AnonymousDateRangeEnd != null && 
                (permissionFilter.AnonymousDateRangeBegin > DateTime.Today || permissionFilter.AnonymousDateRangeEnd > DateTime.Today))
            {
                // On success the label is emptied so an earlier error message does not stay on
                // screen.
                radLabelValidationMessage.Text = "Anonimleşme tarihi filtresinin günün tarihinden küçük veya günün tarihine eşit olması gerekmektedir.";
                return false;
            }
            else
            {
                // Builds the filter from the current state of the controls; fields for controls
                // left empty keep the DTO's defaults.
                radLabelValidationMessage.Text = string.Empty;
                return true;
            }
        }

        /// <summary>
        /// IsAnonymous is set only when the dropdown is not at Secilmedi; Hayir gives false, and
        /// any other index gives true through IsAnonymousSelected.
        /// </summary>
        private PermissionFilterDTO GetFilterValues()
        {
            PermissionFilterDTO permissionFilterDTO = new PermissionFilterDTO();
            permissionFilterDTO.PermissionEndDateRangeBegin = radDateTimePickerPermissionEndDateRangeBegin.NullableValue;
            permissionFilterDTO.PermissionEndDateRangeEnd = radDateTimePickerPermissionEndDateRangeEnd.NullableValue;
            permissionFilterDTO.PermissionCancelDateRangeBegin = radDateTimePickerPermissionCancelDateRangeBegin.NullableValue;
            permissionFilterDTO.PermissionCancelDateRangeEnd = radDateTimePickerPermissionCancelDateRangeEnd.NullableValue;

            // A firm code of 0 and a null bound item leave FirmCode unset, so the query is not
            // limited by firm.
            if (radDropDownListIsAnonymous.SelectedIndex != (int)IsAnonymousComboEnum.Secilmedi)
            {
                permissionFilterDTO.IsAnonymous = IsAnonymousSelected;
            }

            permissionFilterDTO.AnonymousDateRangeBegin = radDateTimePickerAnonymousDateRangeBegin.NullableValue;
            permissionFilterDTO.AnonymousDateRangeEnd = radDateTimePickerAnonymousDateRangeEnd.NullableValue;
            permissionFilterDTO.JobQuitDateRangeBegin = radDateTimePickerJobQuitDateRangeBegin.NullableValue;
            permissionFilterDTO.JobQuitDateRangeEnd = radDateTimePickerJobQuitDateRangeEnd.NullableValue;

            // Company is copied only when it is non-empty; an empty or null string means no
            // company filter.
            if (radDropDownListFirm.SelectedIndex != (int)FirmComboEnum.Secilmedi)
            {
                FirmDTO firmDTO = ((FirmDTO)radDropDownListFirm.SelectedItem.DataBoundItem);
                if (firmDTO != null)
                {
                    if (firmDTO.FirmCode != 0)
                    {
                        permissionFilterDTO.FirmCode = firmDTO.FirmCode;
                    }
                }
            }
            // The DTO's EmployeeId is passed through unchanged, or null when no employee has been
            // picked.
            if (radDropDownListCompany.SelectedIndex != (int)CompanyComboEnum.Secilmedi)
            {
                CompanyDTO companyDTO = ((CompanyDTO)radDropDownListCompany.SelectedItem.DataBoundItem);
                if (companyDTO != null)
                {
                    if (string.IsNullOrEmpty(companyDTO.Company) == false)
                    {
                        permissionFilterDTO.Company = companyDTO.Company;
                    }
                }
            }
            // Replaces the grid's data source with a fresh query result, so any checked rows are
            // lost.
            permissionFilterDTO.EmployeeId = _selectedEmployee == null ? null : _selectedEmployee.EmployeeId;

            return permissionFilterDTO;
        }

        /// <summary>
        /// Validation failures raise ValidationException before the confirmation dialog, so nothing
        /// is shown or disabled until both checks pass.
        /// </summary>
        public void RefreshGridDataSource(PermissionFilterDTO permissionFilter)
        {
            radGridPermissionRecord.DataSource = _permissionBusiness.GetPermissionAnonymGrid(permissionFilter);
        }

        /// <summary>
        /// The IDs are collected before the progress form is created, so the progress bar maximum
        /// equals the number of IDs that will be processed.
        /// </summary>
        private async void radButtonMakeAnonymous_ClickAsync(object sender, EventArgs e)
        {
            try
            {
                // The parent form is disabled so no other input reaches it while the background
                // loop runs; the finally block enables it again on every path, including when the
                // user answers No.
                ValidateAnonymousDefinition();
                ValidateForm();
                DialogResult dialogResult = MessageBoxHelper.ShowConfirmation(this, "Seçili kayıtlar için anonimleştirme işlemi başlatılacaktır. Bu işlem geri döndürülemez bir işlemdir. İşlem esnasında seçili kişisel alanlar, Anonim Alan Varsayılan Tanımları ekranında girilen değerler doğrultusunda güncellenecektir. İşleme devam etmek istiyor musunuz ?", string.Empty);
                if (dialogResult == DialogResult.Yes)
                {
                    // The progress form is closed before the success message appears; the call in
                    // finally then finds the field null and does nothing.
                    IList<int> selectedPermissionIdList = GetSelectedPermissionIdList();
                    _operationStatusForm = new OperationStatusForm();
                    _operationStatusForm.SetProgressBarMaximum(selectedPermissionIdList.Count);
                    _operationStatusForm.Show();
                    // Reruns the filter stored at the last listing, so the anonymized rows show
                    // their new state.
                    _parentForm.Disable();
                    await MakeAnonymousAsync(selectedPermissionIdList);
                    // ValidationException is logged at Info level; any other exception, including
                    // one thrown by MakeAnonymous on the worker thread and rethrown by await, is
                    // logged as an error.
                    CleanUpOperationStatusForm();
                    MessageBoxHelper.ShowInfo(this, "Anonimleştirme işlemi başarıyla tamamlanmıştır.");
                    // Rows whose Id cell is null are skipped, so the list can be shorter than the
                    // number of checked rows.
                    RefreshGridDataSource(_permissionFilter);
                }
            }
            catch (ValidationException valEx)
            {
                valEx.ShowAsMessageBox(this);
                Logger._log.Info(valEx.Message);
            }
            catch (Exception ex)
            {
                ex.ShowAsMessageBox(this);
                Logger._log.Error(ex);
            }
            finally
            {
                // Invoke blocks until the progress tick has run on the UI thread. If a
                // MakeAnonymous call throws, the loop stops and the IDs before it have already
                // been processed.
                CleanUpOperationStatusForm();
                _parentForm.Enable();
            }
        }

        /// <summary>
        /// Anonymization is refused until AnonymousDefinitionHelper reports itself initialized; the
        /// caught exception's message is shown to the user.
        /// </summary>
        private IList<int> GetSelectedPermissionIdList()
        {
            List<int> selectedPermissionIdList = new List<int>();
            foreach (GridViewRowInfo rowInfo in radGridPermissionRecord.GetCheckedRows())
            {
                // Requires at least one checked grid row, checked before the confirmation dialog
                // appears.
                if (rowInfo.Cells["Id"].Value != null)
                {
                    int id = rowInfo.Cells["Id"].Value.ToInt();
                    selectedPermissionIdList.Add(id);
                }
            }
            return selectedPermissionIdList;
        }

        /// <summary>
        /// Safe to call more than once: after the first call the field is null and later calls do
        /// nothing.
        /// </summary>
        private async Task MakeAnonymousAsync(IEnumerable<int> selectedPermissionIdList)
        {
            // Closing is skipped when the form is already disposed, for example after the user
            // closed it during the run.
            await Task.Run(() =>
            {
                foreach (int permissionId in selectedPermissionIdList)
                {
                    _permissionBusiness.MakeAnonymous(permissionId);
                    // Clearing the field makes later TickProgress calls do nothing.
                    Invoke(_delegateTickProgress);
                }
            });
        }

        /// <summary>
        /// Loads the companies of the chosen firm; a firm code of 0 or a null bound item leaves the
        /// company dropdown unchanged. With no firm selected the company list is emptied.
        /// </summary>
        private void ValidateAnonymousDefinition()
        {
            if (AnonymousDefinitionHelper.IsInitialized == false)
            {
                throw new ValidationException("Anonim alan varsayılan tanımı bulunamamıştır. Lütfen Anonim Alan Varsayılan Tanımları oluşturduktan sonra tekrar deneyiniz.");
            }
        }

        /// <summary>
        /// Resetting to -1 leaves no company chosen, so GetFilterValues does not set a company
        /// filter until the user picks one.
        /// </summary>
        private void ValidateForm()
        {
            if (radGridPermissionRecord.HasCheckedRow() == false)
            {
                throw new ValidationException("Anonimleştirme işlemi için en az bir kayıt seçilmeli.");
            }
        }

        /// <summary>
        /// Opens the lookup modally with the containing form as owner; once the dialog closes, the
        /// ownership link is removed again.
        /// </summary>
        private void CleanUpOperationStatusForm()
        {
            if (_operationStatusForm != null)
            {
                if (_operationStatusForm.IsDisposed == false)
                {
                    _operationStatusForm.Close();
                }
                _operationStatusForm = null;
            }
        }

        /// <summary>
        /// Stores the chosen employee for GetFilterValues and shows the name in place of the
        /// "Seçiniz..." placeholder that ClearFilters restores.
        /// </summary>
        private void radDropDownListFirm_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (radDropDownListFirm.SelectedIndex != (int)FirmComboEnum.Secilmedi)
            {
                FirmDTO getFirmDTO = (FirmDTO)radDropDownListFirm.SelectedItem.DataBoundItem;
                if (getFirmDTO != null)
                {
                    if (getFirmDTO.FirmCode != 0)
                    {
                        IList<CompanyDTO> companyDTOList = _companyBusiness.GetByFirm(getFirmDTO.FirmCode);
                        radDropDownListCompany.DataSource = companyDTOList;
                        radDropDownListCompany.DisplayMember = "Title";
                        radDropDownListCompany.ValueMember = "Company";
                        radDropDownListCompany.SelectedIndex = -1;
                    }
                }
            }
            else
            {
                radDropDownListCompany.DataSource = new List<CompanyDTO>();
            }
        }

        /// <summary>
        /// More than seven group descriptors stops the export with a message: with 8 groups the
        /// export is refused, with 7 it goes ahead.
        /// </summary>
        private void radButtonEmployeeLookup_Click(object sender, EventArgs e)
        {
            EmployeeLookupForm employeeLookupForm = new EmployeeLookupForm(LookupSenderTypeEnum.Anonymization);
            var parentForm = FindForm();
            employeeLookupForm.Owner = parentForm;
            employeeLookupForm.ShowDialog();
            // Each cell passes through spreadExporter_CellFormatting before it is written, so bool
            // values leave as Evet or Hayır.
            parentForm.RemoveOwnedForm(employeeLookupForm);
        }

        /// <summary>
        /// A file in use is detected by matching the English text of the exception message; other
        /// IO errors are only logged, with no message shown. Exceptions other than IOException are
        /// not caught here.
        /// </summary>
        public void SetSelectedEmployee(EmployeeLookupDTO employee)
        {
            _selectedEmployee = employee;
            radLabelSelectedEmployee.Text = employee.EmployeeNameSurname;
        }

        /// <summary>
        /// Rewrites each bool cell in rows with an index of 0 or more as Evet or Hayır; every bool
        /// column is affected, not only the Anonimleşti column.
        /// </summary>
        private void radButtonSendToExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cells with a row index below 0 are left as they are.
                if (radGridPermissionRecord.GroupDescriptors.Count > 7)
                {
                    MessageBoxHelper.ShowInfo(this, "Gridi Excele göndermek için, grid kolon grup sayısı 8 den az olmalıdır.");
                    return;
                }

                GridViewSpreadExport gridViewSpreadExport = new GridViewSpreadExport(radGridPermissionRecord);
                // Resets every filter control and the chosen employee; the grid and the stored
                // _permissionFilter are not changed, so the last listing stays on screen.
                gridViewSpreadExport.CellFormatting += new Telerik.WinControls.Export.CellFormattingEventHandler(spreadExporter_CellFormatting);
                ExcelHelper.ExportToExcel(gridViewSpreadExport, KVKKConstants.KVKKExcelAnonymFolderName);
                MessageBoxHelper.ShowInfo(this, string.Format("Dosya İndirilenler klasöründe {0} adıyla oluşturulmuştur.", KVKKConstants.KVKKExcelAnonymFolderName));
            }
            catch (System.IO.IOException ex)
            {
                // Setting Hayir also fires the dropdown's SelectedIndexChanged handler, which
                // enables the anonymize button and hides and clears the anonymization-date
                // pickers.
                if (ex.Message.Contains("because it is being used by another process"))
                {
                    MessageBoxHelper.ShowWarning(this, string.Format("{0} dosyası bilgisayarınızda açık durumda olduğu için yeni dosya yaratılamamaktadır. Lütfen dosyayı kapatıp tekrar deneyiniz.", KVKKConstants.KVKKExcelAnonymFolderName));
                }
                else
                {
                    Logger._log.Error("ExportToExcel : Beklenmeyen hata olustu.", ex);
                }
            }
        }

        /// <summary>
        /// The firm handler stays detached while the company list is emptied, so the rebinding does
        /// not reload companies for a firm.
        /// </summary>
        private void spreadExporter_CellFormatting(object sender, Telerik.WinControls.Export.CellFormattingEventArgs e)
        {
            GridViewCellInfo cellInfo = e.GridCellInfo;
            // Re-evaluated each time the IsAnonymous selection changes, including the programmatic
            // changes made in LoadFilters and ClearFilters.
            if (e.GridRowIndex > -1)
            {
                // The return keeps DisableAnonymousComponents from running after the enable
                // branch, so exactly one of the two runs.
                if (cellInfo != null && cellInfo.Value is bool)
                {
                    string isAnonymise = ((bool)e.GridCellInfo.Value) ? "Evet" : "Hayır";
                    (e.CellSelection as CellSelection).SetValue(isAnonymise);
                }
            }
        }

        private void ClearFilters()
        {
            radDropDownListIsAnonymous.SelectedIndex = (int)IsAnonymousComboEnum.Hayir;
            radDropDownListFirm.SelectedIndexChanged -= radDropDownListFirm_SelectedIndexChanged;
            radDropDownListFirm.DataSource = _firmBusiness.GetAll();
            radDropDownListFirm.DisplayMember = "Name";
            radDropDownListFirm.ValueMember = "FirmCode";
            radDropDownListFirm.SelectedIndex = -1;
            radDropDownListCompany.DataSource = new List<CompanyDTO>();
            radDropDownListCompany.SelectedIndex = -1;
            radDropDownListFirm.SelectedIndexChanged += radDropDownListFirm_SelectedIndexChanged;
            radDateTimePickerPermissionEndDateRangeBegin.NullableValue = null;
            radDateTimePickerPermissionEndDateRangeEnd.NullableValue = null;
            radDateTimePickerPermissionCancelDateRangeBegin.NullableValue = null;
            radDateTimePickerPermissionCancelDateRangeEnd.NullableValue = null;
            radDateTimePickerAnonymousDateRangeBegin.NullableValue = null;
            radDateTimePickerAnonymousDateRangeEnd.NullableValue = null;
            radDateTimePickerJobQuitDateRangeBegin.NullableValue = null;
            radDateTimePickerJobQuitDateRangeEnd.NullableValue = null;
            _selectedEmployee = null;
            radLabelSelectedEmployee.Text = "Seçiniz...";
        }

        private void radButtonClearFilter_Click(object sender, EventArgs e)
        {
            ClearFilters();
        }

        private void radDropDownListIsAnonymous_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            SetAnonymousComponentsStatus();
        }

        private void SetAnonymousComponentsStatus()
        {
            if(IsAnonymousSelected)
            {
                EnableAnonymousComponents();
                return;
            }
            DisableAnonymousComponents();
        }
    }
}
