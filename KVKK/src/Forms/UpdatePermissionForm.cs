/*
 * Edit dialog for one permission record. The constructor loads the record by id through
 * PermissionBusiness, and Load fills the pickers and the description from it. Save validates the
 * dates, copies the edited values back onto the same DTO, calls Update and closes the form.
 * Validation failures show as warnings; other exceptions are logged and shown as errors.
 */
using KVKK.Business.Interfaces.Permission;
using KVKK.Business.Permission;
using KVKK.Extensions;
using KVKK.Helpers;
using KVKK.Lib.Exceptions;
using KVKK.Lib.Logger;
using KVKK.Objects.Domain.Permission;
using System;
using System.Data.SqlTypes;
using System.Windows.Forms;

namespace KVKK.Forms
{
    public partial class UpdatePermissionForm : BaseForm
    {
        private readonly IPermissionBusiness _permissionBusiness;
        private readonly PermissionDTO _permission;
        public UpdatePermissionForm(int permissionId)
        {
            _permissionBusiness = new PermissionBusiness();
            _permission = _permissionBusiness.GetById(permissionId);
            // When no record is found, an error is shown and Close is called, but construction
            // goes on; Load checks for null again and closes the form.
            if (_permission == null)
            {
                MessageBoxHelper.ShowError(this, $"{permissionId} id'li izin kaydı bulunamadı");
                Close();
            }

            InitializeComponent();
            InitializeComponentCustom();
        }

        private void InitializeComponentCustom()
        {
            // Lowers each picker's minimum to SqlDateTime.MinValue, 1753-01-01, the smallest value
            // SQL Server's datetime type holds.
            radDateTimePickerPermissionStartDate.MinDate = SqlDateTime.MinValue.Value;
            radDateTimePickerPermissionEndDate.MinDate = SqlDateTime.MinValue.Value;
            radDateTimePickerPermissionCancelDate.MinDate = SqlDateTime.MinValue.Value;
        }

        private void UpdatePermissionForm_Load(object sender, EventArgs e)
        {
            if (_permission == null)
            {
                Close();
                return;
            }

            SetPermission();
        }

        private void SetPermission()
        {
            radLabelEmployeeNameSurname.Text = _permission.EmployeeNameSurname;
            radDateTimePickerPermissionStartDate.Value = _permission.PermissionStartDate;
            radDateTimePickerPermissionEndDate.Value = _permission.PermissionEndDate;
            // The cancel date is optional, so it is set through NullableValue and may stay empty.
            radDateTimePickerPermissionCancelDate.NullableValue = _permission.PermissionCancelDate;
            radTextBoxDescription.Text = _permission.Description;
        }

        private void radButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                ValidateForm();
                _permission.PermissionStartDate = radDateTimePickerPermissionStartDate.Value;
                _permission.PermissionEndDate = radDateTimePickerPermissionEndDate.Value;
                _permission.PermissionCancelDate = radDateTimePickerPermissionCancelDate.NullableValue;
                _permission.Description = radTextBoxDescription.Text;
                _permissionBusiness.Update(_permission, false);
                Close();
                MessageBoxHelper.ShowInfo(this, "İzin kaydı güncellendi", "İşlem Başarılı");
            }
            catch (ValidationException ex)
            {
                ex.ShowAsMessageBox(this);
            }
            catch (Exception ex)
            {
                Logger._log.Error(ex);
                ex.ShowAsMessageBox(this);
            }
        }

        private void ValidateForm()
        {
            // Empty picker text counts as a missing date; these two checks run before any date
            // comparison.
            if(radDateTimePickerPermissionStartDate.Text == string.Empty)
            {
                throw new ValidationException("İzin Başlangıç Tarihi boş olamaz.");
            }

            if (radDateTimePickerPermissionEndDate.Text == string.Empty)
            {
                throw new ValidationException("İzin Bitiş Tarihi boş olamaz.");
            }

            var startDate = radDateTimePickerPermissionStartDate.NullableValue;
            var endDate = radDateTimePickerPermissionEndDate.NullableValue;
            var cancelDate = radDateTimePickerPermissionCancelDate.NullableValue;

            // Lifted comparisons with a null operand are false, so an empty cancel date passes
            // both cancel checks. With start day 1 and end day 10, a cancel date of day 10 fails
            // the last check and day 9 passes.
            if(endDate < startDate)
            {
                throw new ValidationException("Bitiş tarihi, başlangıç tarihinden küçük olamaz.");
            }

            if(cancelDate < startDate)
            {
                throw new ValidationException("İzin İptal Tarihi başlangıç tarihinden küçük olamaz.");
            }

            // The cancel date must fall strictly before the end date.
            if(endDate <= cancelDate)
            {
                throw new ValidationException("İzin İptal Tarihi, izin bitiş tarihinden büyük veya izin bitiş tarihine eşit olamaz. İzin iptal tarihini güncelleyiniz.");
            }
        }
    }
}
