/*
 * Shows the personal data permission records of one selected employee in a grid and lets the user
 * list, add, update and delete them. SetSelectedEmployee stores the employee that the list, add
 * and refresh actions use, and IsEmployeeSelectionCompleted blocks those actions until one with an
 * EmployeeId is set. Each time the grid is rebound, SetGridColumnsAndRows restyles the columns
 * generated from PermissionDTO. The add and update dialogs are modal, and the grid is reloaded
 * from _permissionBusiness after they close. Rows flagged IsAnonymous get a disabled update button
 * and a check box that is held at false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using KVKK.Business.Interfaces.Permission;
using KVKK.Business.Permission;
using KVKK.Helpers;
using KVKK.Lib.Extensions;
using KVKK.Objects.Domain.Employee;
using KVKK.Objects.Domain.Permission;
using KVKK.Objects.Enums;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace KVKK.Forms
{
    public partial class PersonelDataManagementUserControl : BaseUserControl
    {
        #region Props

        /// <summary>
        /// Created in the constructor. It is the only source of grid data (GetByEmployeeId) and the
        /// only path for deletes.
        /// </summary>
        private IPermissionBusiness _permissionBusiness;
        /// <summary>
        /// Stays null until SetSelectedEmployee is called, so every use of it beyond
        /// IsEmployeeSelectionCompleted relies on that guard having passed earlier.
        /// </summary>
        private EmployeeLookupDTO _selectedEmployee;
        #endregion Props

        public PersonelDataManagementUserControl()
        {
            InitializeComponent();
            _permissionBusiness = new PermissionBusiness();
        }

        private void PersonelDataManagementUserControl_Load(object sender, EventArgs e)
        {
            // Binding an empty PermissionDTO list makes the grid generate its data columns, which
            // SetGridColumnsAndRows then looks up by name before any real data is loaded.
            radGridPermissionRecord.DataSource = new List<PermissionDTO>();
            SetGridColumnsAndRows();
        }


        #region Grid
        /// <summary>
        /// Every DataSource assignment in this class is followed by a call to this method, so the
        /// headers, widths, hidden columns and date formats are reapplied after each rebind.
        /// </summary>
        public void SetGridColumnsAndRows()
        {
            GridFilterHelper.SetDateTimeColumnFilterFormat(radGridPermissionRecord);
            // This is a lookup by position. The designer adds the check box column at index 0 and
            // the update command column at index 1, so index 2 is the first column generated from
            // PermissionDTO. Adding another designer column would shift which column is hidden.
            radGridPermissionRecord.Columns[2].IsVisible = false;
            radGridPermissionRecord.Columns["FirmCode"].IsVisible = false;
            radGridPermissionRecord.Columns["FirmName"].HeaderText = "Kurum/İşletme";
            radGridPermissionRecord.Columns["CompanyName"].HeaderText = "İşyeri";
            radGridPermissionRecord.Columns["RegistrationId"].HeaderText = "Sicil No";
            radGridPermissionRecord.Columns["EmployeeId"].HeaderText = "Özlük Id";
            radGridPermissionRecord.Columns["EmployeeNameSurname"].HeaderText = "Adı Soyadı";
            radGridPermissionRecord.Columns["ModelId"].IsVisible = false;
            radGridPermissionRecord.Columns["CategoryId"].IsVisible = false;
            radGridPermissionRecord.Columns["CategoryName"].HeaderText = "Kategori";
            radGridPermissionRecord.Columns["ColumnNameDisplay"].HeaderText = "Kişisel Veri Alanı";
            radGridPermissionRecord.Columns["PersonalDataPermission"].HeaderText = "Kişisel Veri İzni";
            radGridPermissionRecord.Columns["PermissionStartDate"].HeaderText = "İzin Başlangıç Tarihi";
            radGridPermissionRecord.Columns["PermissionStartDate"].FormatString = "{0: dd/MM/yyyy}";
            radGridPermissionRecord.Columns["PermissionEndDate"].HeaderText = "İzin Bitiş Tarihi";
            radGridPermissionRecord.Columns["PermissionEndDate"].FormatString = "{0: dd/MM/yyyy}";
            radGridPermissionRecord.Columns["PermissionCancelDate"].HeaderText = "İzin İptal Tarihi";
            radGridPermissionRecord.Columns["PermissionCancelDate"].FormatString = "{0: dd/MM/yyyy}";
            radGridPermissionRecord.Columns["Description"].HeaderText = "Açıklama";
            radGridPermissionRecord.Columns["InsertUser"].HeaderText = "İşlem Yapan";
            radGridPermissionRecord.Columns["InsertDate"].HeaderText = "İşlem Tarihi";
            radGridPermissionRecord.Columns["InsertDate"].FormatString = "{0: dd/MM/yyyy}";
            radGridPermissionRecord.Columns["UpdateUser"].IsVisible = false;
            radGridPermissionRecord.Columns["UpdateDate"].IsVisible = false;
            radGridPermissionRecord.Columns["IsAnonymous"].HeaderText = "Anonimleşti";
            radGridPermissionRecord.Columns["AnonymousDate"].HeaderText = "Anonimleşme Tarihi";
            radGridPermissionRecord.Columns["AnonymousDate"].FormatString = "{0: dd/MM/yyyy}";
            radGridPermissionRecord.Columns["AnonymousUser"].IsVisible = false;

            radGridPermissionRecord.Columns["FirmName"].Width = 100;
            radGridPermissionRecord.Columns["CompanyName"].Width = 100;
            radGridPermissionRecord.Columns["RegistrationId"].Width = 100;
            radGridPermissionRecord.Columns["EmployeeId"].Width = 100;
            radGridPermissionRecord.Columns["EmployeeNameSurname"].Width = 150;
            radGridPermissionRecord.Columns["CategoryName"].Width = 100;
            radGridPermissionRecord.Columns["ColumnNameDisplay"].Width = 100;
            radGridPermissionRecord.Columns["PersonalDataPermission"].Width = 100;
            radGridPermissionRecord.Columns["PermissionStartDate"].Width = 130;
            radGridPermissionRecord.Columns["PermissionEndDate"].Width = 130;
            radGridPermissionRecord.Columns["PermissionCancelDate"].Width = 130;
            radGridPermissionRecord.Columns["Description"].Width = 100;
            radGridPermissionRecord.Columns["InsertUser"].Width = 100;
            radGridPermissionRecord.Columns["InsertDate"].Width = 130;
            radGridPermissionRecord.Columns["IsAnonymous"].Width = 100;
            radGridPermissionRecord.Columns["AnonymousDate"].Width = 130;

            // Marking every shown data column read-only leaves the check box column as the only
            // editable cell in each row.
            radGridPermissionRecord.Columns["FirmName"].ReadOnly = true;
            radGridPermissionRecord.Columns["CompanyName"].ReadOnly = true;
            radGridPermissionRecord.Columns["RegistrationId"].ReadOnly = true;
            radGridPermissionRecord.Columns["EmployeeId"].ReadOnly = true;
            radGridPermissionRecord.Columns["EmployeeNameSurname"].ReadOnly = true;
            radGridPermissionRecord.Columns["CategoryName"].ReadOnly = true;
            radGridPermissionRecord.Columns["ColumnNameDisplay"].ReadOnly = true;
            radGridPermissionRecord.Columns["PersonalDataPermission"].ReadOnly = true;
            radGridPermissionRecord.Columns["PermissionStartDate"].ReadOnly = true;
            radGridPermissionRecord.Columns["PermissionEndDate"].ReadOnly = true;
            radGridPermissionRecord.Columns["PermissionCancelDate"].ReadOnly = true;
            radGridPermissionRecord.Columns["Description"].ReadOnly = true;
            radGridPermissionRecord.Columns["InsertUser"].ReadOnly = true;
            radGridPermissionRecord.Columns["InsertDate"].ReadOnly = true;
            radGridPermissionRecord.Columns["IsAnonymous"].ReadOnly = true;
            radGridPermissionRecord.Columns["AnonymousDate"].ReadOnly = true;
        }
        #endregion Grid

        #region ToolBar&Button Events

        private void deletePermissionRecordButton_Click(object sender, EventArgs e)
        {
            // Set when at least one checked row is found. It decides between reloading the grid
            // and warning that nothing was selected.
            var isAnyRecordSelected = false;
            // Confirmation is asked before the rows are checked. With no rows ticked, the user
            // confirms first and only then sees the warning.
            if (MessageBoxHelper.ShowConfirmation(this, "Seçili kayıtları silmek istediğinize emin misiniz ?", string.Empty) == System.Windows.Forms.DialogResult.Yes)
            {
                // A null check box value means the box was never ticked. Each ticked row is
                // deleted on its own through its bound PermissionDTO, and the grid is not rebound
                // inside the loop, so Rows is not replaced while it is being walked.
                foreach (GridViewRowInfo row in radGridPermissionRecord.Rows)
                    if (row.Cells["checkBoxColumn"].Value != null && (bool)row.Cells["checkBoxColumn"].Value)
                    {
                        isAnyRecordSelected = true;
                        _permissionBusiness.Delete((PermissionDTO)row.DataBoundItem);
                    }

                // The reload happens only after at least one delete, so the grid is rebound once
                // no matter how many rows were removed.
                if (isAnyRecordSelected)
                    RefreshGridDataSource();
                else
                    MessageBoxHelper.ShowInfo(this, "Silme işlemi için en az bir kayıt seçilmeli.", "Uyarı");
            }
        }

        private void radButtonAddPermission_Click(object sender, EventArgs e)
        {
            if (IsEmployeeSelectionCompleted())
            {
                var form = new AddPermissionForm(_selectedEmployee);
                // ShowDialog blocks, so the refresh below runs after the dialog closes, whether or
                // not a permission was saved.
                form.ShowDialog();

                RefreshGridDataSource();
            }
        }

        #endregion ToolBar&Button Events

        /// <summary>
        /// Requires _selectedEmployee to be non-null. Unlike the list button, this method has no
        /// guard of its own.
        /// </summary>
        public void RefreshGridDataSource()
        {
            radGridPermissionRecord.DataSource = _permissionBusiness.GetByEmployeeId(_selectedEmployee.EmployeeId);
            SetGridColumnsAndRows();
        }

        private void radButtonEmployeeLookup_Click(object sender, EventArgs e)
        {
            // The lookup form is told it was opened for personal data management. Its Owner is set
            // to the form that hosts this control.
            var form = new EmployeeLookupForm(LookupSenderTypeEnum.PersonalDataManagement);
            var ownerForm = FindForm();
            form.Owner = ownerForm;
            form.ShowDialog();
            // Removing the owned form after the modal dialog returns keeps the closed lookup out
            // of the owner's OwnedForms.
            ownerForm.RemoveOwnedForm(form);
        }

        /// <summary>
        /// Only stores the employee and shows the name. The grid keeps its old rows until the list
        /// button or a refresh reloads it.
        /// </summary>
        public void SetSelectedEmployee(EmployeeLookupDTO employee)
        {
            _selectedEmployee = employee;
            radLabelSelectedEmployee.Text = employee.EmployeeNameSurname;
        }

        private void listPermissionRecordsButton_Click(object sender, EventArgs e)
        {
            if (IsEmployeeSelectionCompleted())
            {
                // This does the same load as RefreshGridDataSource, but only after the selection
                // guard has passed.
                radGridPermissionRecord.DataSource = _permissionBusiness.GetByEmployeeId(_selectedEmployee.EmployeeId);
                SetGridColumnsAndRows();
            }
        }

        private bool IsEmployeeSelectionCompleted()
        {
            // Both a missing employee and one with a null or empty EmployeeId count as no
            // selection.
            if (_selectedEmployee == null || string.IsNullOrEmpty(_selectedEmployee.EmployeeId))
            {
                RadMessageBox.Show(this, "Devam etmek için özlük seçimi yapınız.", "Uyarı", System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.Info, MessageBoxDefaultButton.Button2, System.Windows.Forms.RightToLeft.No);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Cell elements are reused as the grid scrolls, so Enabled is set in both branches.
        /// Otherwise a reused update button could keep the state it had for another row.
        /// </summary>
        private void radGridPermissionRecord_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            var cell = e.CellElement as GridCommandCellElement;
            if (cell != null && cell.Data.Name == "updateColumn")
            {
                if (cell.RowInfo.Cells["IsAnonymous"].Value.ToBool())
                {
                    // For anonymized rows, this also makes the check box cell (column 0)
                    // read-only, so the row cannot be ticked for deletion.
                    cell.RowInfo.Cells[0].ReadOnly = true;
                    e.CellElement.Enabled = false;

                }
                else
                {
                    e.CellElement.Enabled = true;

                }
            }
        }

        private void radGridPermissionRecord_CommandCellClick(object sender, GridViewCellEventArgs e)
        {
            // For CommandCellClick, the sender is the clicked command cell element. The column
            // name is checked in case other command columns are added.
            var cell = (GridCommandCellElement)sender;
            if (cell.ColumnInfo.Name == "updateColumn")
            {
                // The record id is read from the row's Id cell and converted with ToInt before it
                // is passed to the update form.
                var permissionId = cell.RowInfo.Cells["Id"].Value.ToInt();
                ShowUpdatePermissionForm(permissionId);
            }

        }

        private void ShowUpdatePermissionForm(int permissionId)
        {
            var form = new UpdatePermissionForm(permissionId);
            form.ShowDialog();
            // Reloads the grid after the modal update form closes, so any change made there
            // appears.
            RefreshGridDataSource();
        }

        private void radGridPermissionRecord_ValueChanged(object sender, EventArgs e)
        {
            // The cast filters out senders that are not grid cells.
            var cellInfo = sender as GridViewCellInfo;
            if (cellInfo != null)
            {
                var anonymous = cellInfo.RowInfo.Cells["IsAnonymous"].Value.ToBool();
                // When the changed cell is the check box of an anonymized row, its value is reset
                // to false. This also undoes checks set through the header check box, so such rows
                // never reach the delete loop as selected.
                if (cellInfo != null && cellInfo.ColumnInfo.Name == "checkBoxColumn" && anonymous == true)
                {
                    cellInfo.Value = false;
                }
            }
        }
    }
}
