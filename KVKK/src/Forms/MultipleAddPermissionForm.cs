/*
 * Assigns the same personal data permission to many employees in one go. On load, the employees
 * matching the caller's filter fill both the employee grid and a cache keyed by employee id, and
 * the permission grid lists the available personal data fields. On save, the form is validated and
 * the user confirms. One permission record is then built for every checked field and every cached
 * employee, and the records are saved on a background thread. Each saved record advances a
 * progress window through `Invoke`. Failed saves are collected into a single warning, and the
 * remove button keeps the cache in step with the grid.
 */
using KVKK.Business.Common;
using KVKK.Business.Employee;
using KVKK.Business.Interfaces.Common;
using KVKK.Business.Interfaces.Employee;
using KVKK.Business.Interfaces.Permission;
using KVKK.Business.Permission;
using KVKK.Extensions;
using KVKK.Helpers;
using KVKK.Lib.Exceptions;
using KVKK.Lib.Extensions;
using KVKK.Lib.Helpers;
using KVKK.Lib.Logger;
using KVKK.Objects.Catalog;
using KVKK.Objects.Domain;
using KVKK.Objects.Domain.Employee;
using KVKK.Objects.Domain.Permission;
using KVKK.Objects.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace KVKK.Forms
{
    public partial class MultipleAddPermissionForm : BaseForm
    {
        private readonly IPermissionBusiness _permissionBusiness;
        private readonly IEmployeeBusiness _employeeBusiness;
        private readonly IFirmBusiness _firmBusiness;
        private readonly ICompanyBusiness _companyBusiness;

        /// <summary>
        /// Supplied by the caller and only read here: it drives the employee query and the starting
        /// values of the filter controls.
        /// </summary>
        private readonly MultiplePermissionFilterDTO _filter;
        /// <summary>
        /// Holds the employees that will receive permissions, keyed by `EmployeeId`. Validation and
        /// `GetPermissionsToSave` read this cache, not the grid rows.
        /// </summary>
        private readonly IDictionary<string, MultipleAddPermissionEmployeeGridDTO> _employeeCache;
        /// <summary>
        /// Exists only while a save is running and is null otherwise. `TickProgress` and
        /// `CleanUpOperationStatusForm` both check it for null.
        /// </summary>
        private OperationStatusForm _operationStatusForm;
        /// <summary>
        /// Passed to `Invoke` from the background save loop, so the progress bar is updated on the
        /// UI thread.
        /// </summary>
        public DelegateTickProgress _delegateTickProgress;

        private IContainer components;
        private RadPanel radPanelMultiplePermissionDefinitions;
        private RadTextBox radTextBoxDescription;
        private RadLabel radLabelDescription;
        private RadLabel radLabelPermissionEndDate;
        private RadDateTimePicker radDateTimePickerPermissionEndDate;
        private RadLabel radLabelPermissionStartDate;
        private RadDateTimePicker radDateTimePickerPermissionStartDate;
        private RadGridView radGridPermissionRecord;
        private RadButton radButtonSave;
        private RadPanel radPanelSelectedEmployees;
        private RadDropDownList radDropDownListFirm;
        private RadLabel radLabelFirm;
        private RadDropDownList radDropDownListCompany;
        private RadLabel radLabelCompany;
        private RadDropDownList radDropDownListEmployeeActiveStatus;
        private RadLabel radLabelIsActive;
        private RadDateTimePicker radDateTimePickerJobQuitDateRangeEnd;
        private RadLabel radLabelJobQuitDate;
        private RadDateTimePicker radDateTimePickerJobQuitDateRangeBegin;
        private RadGridView radGridViewSelectedEmployees;

        public MultipleAddPermissionForm(MultiplePermissionFilterDTO filter)
        {
            if (filter == null)
            {
                throw new ArgumentNullException(nameof(filter));
            }

            _filter = filter;
            _employeeCache = new Dictionary<string, MultipleAddPermissionEmployeeGridDTO>();
            _permissionBusiness = new PermissionBusiness();
            _employeeBusiness = new EmployeeBusiness();
            _firmBusiness = new FirmBusiness();
            _companyBusiness = new CompanyBusiness();
            _delegateTickProgress = new DelegateTickProgress(TickProgress);

            // The designer controls must exist before `InitializeComponentCustom` configures them.
            InitializeComponent();
            InitializeComponentCustom();
        }

        public delegate void DelegateTickProgress();

        /// <summary>
        /// Reached through `Invoke` once per processed permission. It does nothing when no save is
        /// in progress.
        /// </summary>
        private void TickProgress()
        {
            if (_operationStatusForm != null)
            {
                _operationStatusForm.IncreaseProgressBarValue();
            }
        }

        private void InitializeComponentCustom()
        {
            InitializeEmployeeGrid();
            InitializePermissionGrid();
            InitializePermissionDateTimePickers();
            InitializeFilterComponents();
        }

        private void InitializeEmployeeGrid()
        {
            // Binding an empty typed list makes the grid create its columns from the DTO
            // properties, and the column lookups by name below depend on those columns.
            radGridViewSelectedEmployees.DataSource = new List<MultipleAddPermissionEmployeeGridDTO>();

            // Hidden but still read by the remove handler to find the cache entry.
            radGridViewSelectedEmployees.Columns[nameof(MultipleAddPermissionEmployeeGridDTO.EmployeeId)].IsVisible = false;
            radGridViewSelectedEmployees.Columns[nameof(MultipleAddPermissionEmployeeGridDTO.IsActive)].HeaderText = "Aktif";
            radGridViewSelectedEmployees.Columns[nameof(MultipleAddPermissionEmployeeGridDTO.Company)].HeaderText = "İşyeri";
            radGridViewSelectedEmployees.Columns[nameof(MultipleAddPermissionEmployeeGridDTO.RegistrationId)].HeaderText = "Sicil No";
            radGridViewSelectedEmployees.Columns[nameof(MultipleAddPermissionEmployeeGridDTO.EmployeeNameSurname)].HeaderText = "Adı Soyadı";
            radGridViewSelectedEmployees.Columns[nameof(MultipleAddPermissionEmployeeGridDTO.EmploymentDate)].HeaderText = "Giriş Tarihi";
            radGridViewSelectedEmployees.Columns[nameof(MultipleAddPermissionEmployeeGridDTO.EmploymentDate)].FormatString = "{0: dd/MM/yyyy}";
            radGridViewSelectedEmployees.Columns[nameof(MultipleAddPermissionEmployeeGridDTO.EmploymentEndDate)].HeaderText = "Çıkış Tarihi";
            radGridViewSelectedEmployees.Columns[nameof(MultipleAddPermissionEmployeeGridDTO.EmploymentEndDate)].FormatString = "{0: dd/MM/yyyy}";

            radGridViewSelectedEmployees.Columns[nameof(MultipleAddPermissionEmployeeGridDTO.IsActive)].Width = 100;
            radGridViewSelectedEmployees.Columns[nameof(MultipleAddPermissionEmployeeGridDTO.Company)].Width = 160;
            radGridViewSelectedEmployees.Columns[nameof(MultipleAddPermissionEmployeeGridDTO.RegistrationId)].Width = 160;
            radGridViewSelectedEmployees.Columns[nameof(MultipleAddPermissionEmployeeGridDTO.EmployeeNameSurname)].Width = 230;
            radGridViewSelectedEmployees.Columns[nameof(MultipleAddPermissionEmployeeGridDTO.EmploymentDate)].Width = 160;
            radGridViewSelectedEmployees.Columns[nameof(MultipleAddPermissionEmployeeGridDTO.EmploymentEndDate)].Width = 160;

            radGridViewSelectedEmployees.Columns[nameof(MultipleAddPermissionEmployeeGridDTO.IsActive)].ReadOnly = true;
            radGridViewSelectedEmployees.Columns[nameof(MultipleAddPermissionEmployeeGridDTO.Company)].ReadOnly = true;
            radGridViewSelectedEmployees.Columns[nameof(MultipleAddPermissionEmployeeGridDTO.RegistrationId)].ReadOnly = true;
            radGridViewSelectedEmployees.Columns[nameof(MultipleAddPermissionEmployeeGridDTO.EmployeeNameSurname)].ReadOnly = true;
            radGridViewSelectedEmployees.Columns[nameof(MultipleAddPermissionEmployeeGridDTO.EmploymentDate)].ReadOnly = true;
            radGridViewSelectedEmployees.Columns[nameof(MultipleAddPermissionEmployeeGridDTO.EmploymentEndDate)].ReadOnly = true;
        }

        private void InitializePermissionGrid()
        {
            radGridPermissionRecord.DataSource = new List<AddPermissionGridDTO>();

            // Hidden but still read by `GetPermissionsToSave` to look up the catalog model for
            // each checked row.
            radGridPermissionRecord.Columns[nameof(AddPermissionGridDTO.ModelId)].IsVisible = false;
            radGridPermissionRecord.Columns[nameof(AddPermissionGridDTO.Category)].HeaderText = "Kategori";
            radGridPermissionRecord.Columns[nameof(AddPermissionGridDTO.Category)].Width = 160;
            radGridPermissionRecord.Columns[nameof(AddPermissionGridDTO.Category)].ReadOnly = true;
            radGridPermissionRecord.Columns[nameof(AddPermissionGridDTO.ColumnNameDisplay)].HeaderText = "Kişisel Veri Alanı";
            radGridPermissionRecord.Columns[nameof(AddPermissionGridDTO.ColumnNameDisplay)].Width = 160;
            radGridPermissionRecord.Columns[nameof(AddPermissionGridDTO.ColumnNameDisplay)].ReadOnly = true;
            radGridPermissionRecord.Columns[nameof(AddPermissionGridDTO.HasPermission)].HeaderText = "Kişisel Veri İzni";
            radGridPermissionRecord.Columns[nameof(AddPermissionGridDTO.HasPermission)].Width = 100;
            radGridPermissionRecord.Columns[nameof(AddPermissionGridDTO.HasPermission)].ReadOnly = true;
        }

        private void InitializePermissionDateTimePickers()
        {
            // Holds both pickers to the earliest value a SQL Server datetime can hold, so a chosen
            // date cannot fall below what the database accepts.
            radDateTimePickerPermissionStartDate.MinDate = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
            radDateTimePickerPermissionEndDate.MinDate = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
        }

        private void InitializeFilterComponents()
        {
            radDropDownListFirm.DataSource = _firmBusiness.GetAll();
            radDropDownListFirm.DisplayMember = "Name";
            radDropDownListFirm.ValueMember = "FirmCode";
            // With no firm code in the filter, the selected value is null and no firm is
            // preselected.
            radDropDownListFirm.SelectedValue = _filter.FirmCode;

            // The company list depends on the firm. It is only filled when the filter names a
            // firm; otherwise the company dropdown stays empty.
            if (_filter.FirmCode.HasValue)
            {
                radDropDownListCompany.DataSource = _companyBusiness.GetByFirm(_filter.FirmCode.Value);
                radDropDownListCompany.DisplayMember = "Title";
                radDropDownListCompany.ValueMember = "Company";
                radDropDownListCompany.SelectedValue = _filter.Company;
            }

            radDropDownListEmployeeActiveStatus.DataSource = EnumHelper.GetEnumSelectList<EmployeeActiveStatusEnum>();
            radDropDownListEmployeeActiveStatus.DisplayMember = "Text";
            radDropDownListEmployeeActiveStatus.ValueMember = "Value";
            // The enum value is turned into a string to match the list's `Value` member.
            radDropDownListEmployeeActiveStatus.SelectedValue = _filter.EmployeeActiveStatus.ToString();

            // When the filter has no date, the pickers keep their designer default.
            if (_filter.JobQuitDateRangeBegin.HasValue)
            {
                radDateTimePickerJobQuitDateRangeBegin.Value = _filter.JobQuitDateRangeBegin.Value;
            }

            if (_filter.JobQuitDateRangeEnd.HasValue)
            {
                radDateTimePickerJobQuitDateRangeEnd.Value = _filter.JobQuitDateRangeEnd.Value;
            }
        }

        private void MultipleAddPermissionForm_Load(object sender, EventArgs e)
        {
            // The employee grid and cache are loaded before the permission grid. Both come from
            // the business layer each time the form loads.
            RefreshEmployeeGridDataSource();
            RefreshPermissionGridDataSource();
        }

        private void RefreshEmployeeGridDataSource()
        {
            // `_filter` is passed unchanged, so the grid and the cache start with exactly the
            // employees the caller's filter selects.
            IList<MultipleAddPermissionEmployeeGridDTO> employeeList = _employeeBusiness.GetMultipleAddPermissionEmployeeGridList(_filter);
            radGridViewSelectedEmployees.DataSource = employeeList;
            InitEmployeeCache(employeeList);
        }

        private void InitEmployeeCache(IList<MultipleAddPermissionEmployeeGridDTO> employeeList)
        {
            // Clearing first ensures a reload keeps no employee that the new list lacks. Assigning
            // through the indexer means a repeated `EmployeeId` overwrites the earlier entry
            // instead of throwing.
            _employeeCache.Clear();
            foreach (MultipleAddPermissionEmployeeGridDTO employee in employeeList)
            {
                _employeeCache[employee.EmployeeId] = employee;
            }
        }

        private void RefreshPermissionGridDataSource()
        {
            radGridPermissionRecord.DataSource = _permissionBusiness.GetAddPermissionGridList();
        }

        private void radGridViewSelectedEmployees_CommandCellClick(object sender, GridViewCellEventArgs e)
        {
            GridCommandCellElement cellElement = (GridCommandCellElement)sender;
            // The sender is the clicked command cell. Clicks in any command column other than
            // `removeColumn` are ignored.
            if (cellElement.ColumnInfo.Name == "removeColumn")
            {
                GridViewRowInfo rowInfo = cellElement.RowInfo;
                string selectedEmployeeId = rowInfo.Cells[nameof(MultipleAddPermissionEmployeeGridDTO.EmployeeId)].Value.ToString();
                // The cache entry is removed along with the grid row. Without this, a removed
                // employee would still receive permissions, because saving reads the cache.
                _employeeCache.Remove(selectedEmployeeId);
                radGridViewSelectedEmployees.Rows.Remove(rowInfo);
            }
        }

        /// <summary>
        /// This is an async void event handler, so every exception is caught here. The `finally`
        /// block always closes the progress window and re-enables the form, whichever path is
        /// taken.
        /// </summary>
        private async void radButtonSave_ClickAsync(object sender, EventArgs e)
        {
            try
            {
                // A failed check throws `ValidationException` before the confirmation appears, so
                // nothing is built or saved.
                ValidateForm();
                if (MessageBoxHelper.ShowConfirmation(this, "Toplu kişisel veri izni atama işlemi başlatılacaktır. Toplu atama esnasında yeni alanlar aktarılacak, varolan kayıtlar güncellenecektir. Devam etmek istediğinize emin misiniz ?", string.Empty) == DialogResult.Yes)
                {
                    // The records are built on the UI thread, before the background work starts,
                    // because building them reads the pickers, the text box and the grids.
                    IList<PermissionDTO> permissionList = GetPermissionsToSave();
                    _operationStatusForm = new OperationStatusForm();
                    // One tick per record. For example, 3 checked fields × 10 employees gives a
                    // maximum of 30, and the bar ends at 100% after the 30th save attempt.
                    _operationStatusForm.SetProgressBarMaximum(permissionList.Count);
                    _operationStatusForm.Show();
                    // The form stays disabled during the save to block further edits and clicks.
                    // The `finally` block re-enables it.
                    this.Disable();
                    await MultipleSavePermissionsAsync(permissionList);
                    // The progress window is closed before the success message appears. The later
                    // call in `finally` then finds the field null and does nothing.
                    CleanUpOperationStatusForm();
                    MessageBoxHelper.ShowInfo(this, "İşlem Başarılı");
                    RefreshPermissionGridDataSource();
                }
            }
            catch (ValidationException ex)
            {
                ex.ShowAsMessageBox(this);
            }
            catch (BusinessException ex)
            {
                // This path is reached when some records failed. The message lists the failed
                // entries, and the grid is refreshed because the other records were saved.
                MessageBoxHelper.ShowWarning(this, ex.Message);
                RefreshPermissionGridDataSource();
            }
            catch (Exception ex)
            {
                // Unexpected errors are logged before they are shown. The grid is not refreshed on
                // this path.
                Logger._log.Error(ex);
                ex.ShowAsMessageBox(this);
            }
            finally
            {
                CleanUpOperationStatusForm();
                this.Enable();
            }
        }

        private async Task MultipleSavePermissionsAsync(IList<PermissionDTO> permissionList)
        {
            // The loop runs on a thread-pool thread so the UI stays responsive. An exception
            // thrown inside it comes back through the `await` to the caller's catch blocks.
            await Task.Run(() =>
            {
                StringBuilder unSuccessfullAddedEmployees = new StringBuilder();
                int unSuccessfulCounter = 0;
                foreach (PermissionDTO permission in permissionList)
                {
                    try
                    {
                        // Each record is saved on its own, so one failure does not stop the rest
                        // of the loop.
                        _permissionBusiness.SaveOrUpdate(permission);
                    }
                    catch (Exception ex)
                    {
                        unSuccessfulCounter++;
                        // The failing employee is looked up again only to build the message; if the
                        // lookup fails the name is left empty and the loop continues.
                        string employeeNameSurname = string.Empty;
                        try
                        {
                            EmployeeLookupDTO employee = _employeeBusiness.GetById(permission.EmployeeId);
                            if (employee != null)
                            {
                                employeeNameSurname = employee.EmployeeNameSurname;
                            }
                        }
                        catch (Exception lookupEx)
                        {
                            Logger._log.Error(lookupEx);
                        }

                        // Because there is one record per field per employee, the same employee
                        // can appear once for every field that failed.
                        unSuccessfullAddedEmployees.AppendFormat("- {0}({1}){2}", employeeNameSurname, permission.EmployeeId, Environment.NewLine);
                        Logger._log.Error("İzin kaydı eklerken hata oluştu. İzin kayıt bilgisi:\n" + permission.ToString(), ex);
                    }

                    // The tick happens after both success and failure, so the bar always reaches
                    // its maximum. `Invoke` blocks this thread until the UI thread has applied the
                    // tick, and the UI thread is free to do so because it is awaiting this task.
                    Invoke(_delegateTickProgress);
                }

                // For example, with 30 records and 2 failures, the message says 28 of 30 were
                // added, followed by the two listed entries.
                if (unSuccessfulCounter > 0)
                {
                    throw new BusinessException(string.Format("{0} kişisel veri alanından {1} tanesi başarıyla eklendi.{2}Aşağıdaki alanlar eklenirken hata oluştu: {2}", permissionList.Count(), permissionList.Count() - unSuccessfulCounter, Environment.NewLine) + unSuccessfullAddedEmployees.ToString());
                }
            });
        }

        /// <summary>
        /// Safe to call more than once: the first call nulls the field, and later calls do nothing.
        /// `Close` is skipped when the window is already disposed.
        /// </summary>
        private void CleanUpOperationStatusForm()
        {
            if (_operationStatusForm != null)
            {
                if (!_operationStatusForm.IsDisposed)
                {
                    _operationStatusForm.Close();
                }

                _operationStatusForm = null;
            }
        }

        private void ValidateForm()
        {
            // Counts the cache, which reflects any removals made with the remove column.
            if (_employeeCache.Count == 0)
            {
                throw new ValidationException("Ekleme işlemi için en az bir çalışan seçilmeli.");
            }

            if (!radGridPermissionRecord.HasCheckedRow())
            {
                throw new ValidationException("Ekleme işlemi için en az bir Kişisel Veri Alanı seçilmeli.");
            }

            // An empty picker text is taken to mean no date was chosen.
            if (radDateTimePickerPermissionStartDate.Text == string.Empty)
            {
                throw new ValidationException("İzin Başlangıç Tarihi boş olamaz.");
            }

            if (radDateTimePickerPermissionEndDate.Text == string.Empty)
            {
                throw new ValidationException("İzin Bitiş Tarihi boş olamaz.");
            }

            // Only the date parts are compared. An end date on the same day as the start date
            // passes, whatever the times.
            DateTime permissionStartDate = radDateTimePickerPermissionStartDate.Value.Date;
            if (radDateTimePickerPermissionEndDate.Value.Date < permissionStartDate)
            {
                throw new ValidationException("Bitiş tarihi, başlangıç tarihinden küçük olamaz.");
            }
        }

        /// <summary>
        /// Builds the cross product of checked field rows and cached employees, grouped by field.
        /// For example, 2 checked fields and 3 employees give 6 records. The full picker values,
        /// including time, are stored, even though validation compares dates only.
        /// </summary>
        private IList<PermissionDTO> GetPermissionsToSave() {
            List<PermissionDTO> permissions = new List<PermissionDTO>();
            IList<GridViewRowInfo> modelRows = radGridPermissionRecord.GetCheckedRows();
            foreach (GridViewRowInfo row in modelRows)
            {
                int modelId = row.Cells[nameof(AddPermissionGridDTO.ModelId)].Value.ToInt();
                // The category and display name are copied from the catalog model, not from the
                // grid cells.
                DataPlaceholderModel model = ModelCatalogRepository.Model.GetById(modelId);

                foreach (MultipleAddPermissionEmployeeGridDTO employee in _employeeCache.Values)
                {
                    PermissionDTO permissionLocal = new PermissionDTO
                    {
                        EmployeeId = employee.EmployeeId,
                        ModelId = model.Id,
                        CategoryName = model.Category,
                        ColumnNameDisplay = model.ColumnNameDisplay,
                        PermissionStartDate = radDateTimePickerPermissionStartDate.Value,
                        PermissionEndDate = radDateTimePickerPermissionEndDate.Value,
                        PersonalDataPermission = true,
                        Description = radTextBoxDescription.Text,
                        IsAnonymous = false
                    };
                    permissions.Add(permissionLocal);
                }
            }

            return permissions;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
