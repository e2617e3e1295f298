/*
 * Lets a user grant personal-data permissions to one employee by checking rows in a grid of data
 * fields and choosing a date range and description. The constructor binds the grid from the
 * permission business layer. On save, the form is validated, one PermissionDTO is built for each
 * checked row that has no permission yet, and each one is saved separately so a single failure
 * does not stop the rest. The outcome is then reported and the grid is rebound. After every bind,
 * rows that already have a permission get a read-only checkbox, and the value-changed handler
 * resets such a checkbox to unchecked.
 */
using KVKK.Business.Interfaces.Permission;
using KVKK.Business.Permission;
using KVKK.Objects.Domain.Employee;
using KVKK.Objects.Domain.Permission;
using KVKK.Lib.Exceptions;
using KVKK.Lib.Extensions;
using KVKK.Lib.Logger;
using KVKK.Extensions;
using KVKK.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace KVKK.Forms
{
    public partial class AddPermissionForm : BaseForm
    {
        /// <summary>
        /// Created in the constructor; used both to load the grid and to save each permission.
        /// </summary>
        private readonly IPermissionBusiness _permissionBusiness;
        private readonly EmployeeLookupDTO _employee;

        public AddPermissionForm(EmployeeLookupDTO employee)
        {
            _employee = employee;
            _permissionBusiness = new PermissionBusiness();
            InitializeComponent();
            // Must run after InitializeComponent because it binds the grid and then looks up
            // columns by name. Those columns are not declared in the designer, so they only exist
            // once the data is bound.
            InitializeComponentCustom();
            
            radLabelEmployeeNameSurname.Text = _employee.EmployeeNameSurname;
        }

        private void InitializeComponentCustom()
        {
            RefreshGridDataSource();

            radGridPermissionRecord.Columns["ModelId"].IsVisible = false;

            radGridPermissionRecord.Columns["Category"].HeaderText = "Kategori";
            radGridPermissionRecord.Columns["Category"].Width = 160;
            radGridPermissionRecord.Columns["Category"].ReadOnly = true;

            radGridPermissionRecord.Columns["ColumnNameDisplay"].HeaderText = "Kişisel Veri Alanı";
            radGridPermissionRecord.Columns["ColumnNameDisplay"].Width = 150;
            radGridPermissionRecord.Columns["ColumnNameDisplay"].ReadOnly = true;

            radGridPermissionRecord.Columns["HasPermission"].HeaderText = "Kişisel Veri İzni";
            radGridPermissionRecord.Columns["HasPermission"].Width = 100;
            radGridPermissionRecord.Columns["HasPermission"].ReadOnly = true;

            // Keeps the pickers from yielding dates earlier than SQL Server's datetime type
            // accepts.
            radDateTimePickerPermissionStartDate.MinDate = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
            radDateTimePickerPermissionEndDate.MinDate = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
        }

        private void RefreshGridDataSource()
        {
            // Rebinding raises DataBindingComplete, which locks the checkboxes of rows that
            // already have a permission, so rows saved just before show as locked.
            radGridPermissionRecord.DataSource = _permissionBusiness.GetAddPermissionGridList(_employee.EmployeeId);
        }

        private void radButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                ValidateForm();
                var permissionListToSave = GetPermissionsToSave();

                // Failures are collected per field rather than aborting, so the user learns
                // exactly which fields were not added.
                StringBuilder failedRows = new StringBuilder();
                int failCount = 0;

                foreach (PermissionDTO permission in permissionListToSave)
                {
                    try
                    {
                        // Each save has its own try block, so an exception is logged and counted
                        // and the loop moves on to the next permission.
                        _permissionBusiness.Save(permission);
                    }
                    catch (Exception ex)
                    {
                        ++failCount;
                        failedRows.AppendLine("-" + permission.ColumnNameDisplay);
                        Logger._log.Error("İzin kaydı eklerken hata oluştu. İzin kayıt bilgisi:\n" + permission.ToString(), ex);
                    }
                }

                if (failCount > 0)
                {
                    // Example: 5 fields selected and 2 failing gives "5 ... 3 tanesi başarıyla
                    // eklendi", followed by the failed field names, one per line.
                    var warningMsg = string.Format("{0} için {1} kişisel veri alanından {2} tanesi başarıyla eklendi.\nAşağıdaki alanlar eklenirken hata oluştu:\n", _employee.EmployeeNameSurname, permissionListToSave.Count, permissionListToSave.Count - failCount);
                    warningMsg += failedRows.ToString();

                    MessageBoxHelper.ShowWarning(this, warningMsg);
                }
                else
                {
                    var successMsg = string.Format("{0} çalışanı için {1} kişisel veri alanı başarıyla eklendi.", _employee.EmployeeNameSurname, permissionListToSave.Count);
                    MessageBoxHelper.ShowInfo(this, successMsg, "İşlem Başarılı");
                }

                // Reached after both full and partial success, but not when validation or list
                // building throws.
                RefreshGridDataSource();
            }
            catch (ValidationException ex)
            {
                // Validation errors are expected user mistakes, so they are shown without being
                // logged.
                ex.ShowAsMessageBox(this);
            }
            catch (Exception ex)
            {
                // Anything else, including a failure while reading grid cells in
                // GetPermissionsToSave, is logged before it is shown.
                Logger._log.Error(ex);
                ex.ShowAsMessageBox(this);
            }
        }

        private void ValidateForm()
        {
            if (!radGridPermissionRecord.HasCheckedRow())
            {
                throw new ValidationException("Ekleme işlemi için en az bir kayıt seçilmeli.");
            }

            // An empty Text is treated as no date chosen, in which case the picker shows its
            // NullText.
            if (radDateTimePickerPermissionStartDate.Text == string.Empty)
            {
                throw new ValidationException("İzin Başlangıç Tarihi boş olamaz.");
            }

            if (radDateTimePickerPermissionEndDate.Text == string.Empty)
            {
                throw new ValidationException("İzin Bitiş Tarihi boş olamaz.");
            }

            // Time parts are dropped, so an end date equal to the start date passes and only an
            // earlier end date is rejected.
            var permissionStartDate = radDateTimePickerPermissionStartDate.Value.Date;
            var permissionEndDate = radDateTimePickerPermissionEndDate.Value.Date;

            if (permissionEndDate < permissionStartDate)
            {
                throw new ValidationException("Bitiş tarihi, başlangıç tarihinden küçük olamaz.");
            }
        }

        private IList<PermissionDTO> GetPermissionsToSave()
        {
            List<PermissionDTO> permissionListToSave = new List<PermissionDTO>();

            // Every selected row gets the same start date, end date and description from the form
            // controls.
            foreach (var item in radGridPermissionRecord.Rows)
            {
                if (AllowAddPermission(item))
                {
                    // Each new record is marked as a granted, non-anonymous permission for this
                    // employee.
                    PermissionDTO permission = new PermissionDTO()
                    {
                        EmployeeId = _employee.EmployeeId,
                        ModelId = item.Cells["ModelId"].Value.ToInt(),
                        CategoryName = item.Cells["Category"].Value.ToString(),
                        ColumnNameDisplay = item.Cells["ColumnNameDisplay"].Value.ToString(),
                        PermissionStartDate = radDateTimePickerPermissionStartDate.Value,
                        PermissionEndDate = radDateTimePickerPermissionEndDate.Value,
                        PersonalDataPermission = true,
                        Description = radTextBoxDescription.Text,
                        IsAnonymous = false
                    };

                    permissionListToSave.Add(permission);
                }
            }

            return permissionListToSave;
        }

        private bool AllowAddPermission(Telerik.WinControls.UI.GridViewRowInfo row)
        {
            // A row that is checked but already has a permission is skipped without notice, so it
            // is left out of the counts in the messages.
            if (!row.IsChecked())
            {
                return false;
            }

            if (row.Cells["HasPermission"].Value.ToBool())
            {
                return false;
            }

            return true;
        }

        private void radGridPermissionRecord_DataBindingComplete(object sender, Telerik.WinControls.UI.GridViewBindingCompleteEventArgs e)
        {
            foreach (var item in (sender as Telerik.WinControls.UI.RadGridView).Rows)
            {
                if (item.Cells["HasPermission"].Value.ToBool())
                {
                    // Cells[0] is the designer's rowSelectColumn, which precedes the columns
                    // created by binding.
                    item.Cells[0].ReadOnly = true;
                }
            }
        }

        private void radGridPermissionRecord_ValueChanged(object sender, EventArgs e)
        {
            var cell = sender as Telerik.WinControls.UI.GridViewCellInfo;
            // Any value written to a locked selection cell is reverted to unchecked, so rows that
            // already have a permission stay unselected.
            if (cell != null && cell.ColumnInfo.Name == "rowSelectColumn" && cell.ReadOnly == true)
            {
                cell.Value = false;
            }
        }

        private void linkLabelFileOperations_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FileManagementForm _form = new FileManagementForm(_employee.EmployeeId);
            // Shown modally for the same employee; this form waits until it is closed.
            _form.ShowDialog();
        }
    }
}
