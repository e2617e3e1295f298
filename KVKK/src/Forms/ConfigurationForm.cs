/*
 * Lets the user pick a product type, a payroll-integration flag, a database connection and, for
 * some product types, a work area, then saves them and reinitializes the application. The product
 * dropdown and the checkbox are combined into one merged ProductTypeEnum value. That value decides
 * whether the work-area controls are shown and whether work areas are loaded from the chosen
 * database. The connection string is kept in dbTextBox in the form returned by
 * ConnectionStringHelper.EncryptPassword and goes through DecryptPassword before any connection is
 * opened. When the form is opened with isInitial true, closing it without a successful save exits
 * the application.
 */
using KVKK.Business.Common;
using KVKK.Business.Integration;
using KVKK.Business.Interfaces.Common;
using KVKK.Configuration;
using KVKK.DataAccess.Configuration;
using KVKK.Helpers;
using KVKK.Lib.Configuration;
using KVKK.Lib.Extensions;
using KVKK.Lib.Helpers;
using KVKK.Lib.Logger;
using KVKK.Objects.Common;
using KVKK.Objects.Domain;
using KVKK.Objects.Enums;
using Microsoft.Data.ConnectionUI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace KVKK.Forms
{
    public partial class ConfigurationForm : BaseForm
    {
        /// <summary>
        /// Read by ConfigurationForm_FormClosed, where true makes closing end the application; a
        /// successful save clears it before calling Close.
        /// </summary>
        public bool _isInitial;
        private readonly IWorkAreaBusiness _workAreaBusiness;

        public ConfigurationForm(bool isInitial)
        {
            // InitializeComponentCustom must follow InitializeComponent because it sets data
            // sources on the controls the designer creates.
            InitializeComponent();
            InitializeComponentCustom();
            this._isInitial = isInitial;
            this.FormClosed += ConfigurationForm_FormClosed;

            _workAreaBusiness = new WorkAreaBusiness();
        }
        /// <summary>
        /// The getter merges the dropdown and the checkbox: a base value that has a WithPayroll
        /// counterpart, with the box checked, becomes that counterpart. The setter splits a
        /// WithPayroll value back into its base value plus a checked box. Any other value only sets
        /// the dropdown selection and leaves the checkbox as it was.
        /// </summary>
        public ProductTypeEnum SelectedMergedProductType
        {
            get
            {
                var productType = GetProductTypeFromDropDown();
                var isPayrollIntegrated = entegrationCheckBox.Checked;
                var mergedProductType = MergeProductType(productType, isPayrollIntegrated);
                return mergedProductType;
            }
            set
            {
                if (value == ProductTypeEnum.DorlevelHRWithPayroll)
                {
                    ProductTypeRadDropDown.SelectedValue = ProductTypeEnum.DorlevelHR.ToString();
                    entegrationCheckBox.Checked = true;
                    return;
                }
                if (value == ProductTypeEnum.TigerHRWithPayroll)
                {
                    ProductTypeRadDropDown.SelectedValue = ProductTypeEnum.TigerHR.ToString();
                    entegrationCheckBox.Checked = true;
                    return;
                }
                // Selection works by string because the dropdown's Value members are enum names,
                // the same strings GetProductTypeFromDropDown parses.
                ProductTypeRadDropDown.SelectedValue = value.ToString();
            }
        }
        /// <summary>
        /// Only the two base values with WithPayroll counterparts are changed, and only when the
        /// flag is set; any other value, such as BP, is returned unchanged whatever the flag says.
        /// </summary>
        private ProductTypeEnum MergeProductType(ProductTypeEnum productType, bool isPayrollIntegrated)
        {
            if (isPayrollIntegrated)
            {
                if (productType == ProductTypeEnum.DorlevelHR)
                {
                    productType = ProductTypeEnum.DorlevelHRWithPayroll;
                }
                else if (productType == ProductTypeEnum.TigerHR)
                {
                    productType = ProductTypeEnum.TigerHRWithPayroll;
                }
            }
            return productType;
        }
        /// <summary>
        /// The getter returns an empty string when nothing is selected, for example after
        /// RefreshWorkAreaDataSource fails and leaves an empty list. The setter can only match an
        /// item once the work-area list has been loaded.
        /// </summary>
        public string SelectedWorkArea
        {
            get
            {
                if (radDropDownListWorkArea.SelectedItem.NotAssigned())
                {
                    return string.Empty;
                }
                var selectedListItemDto = (SelectListItemDTO)radDropDownListWorkArea.SelectedItem.DataBoundItem;
                return selectedListItemDto.Value;
            }
            set
            {
                radDropDownListWorkArea.SelectedValue = value.ToString();
            }
        }
        /// <summary>
        /// Both lists start empty, and the initial visibilities come from the stored
        /// AppConfiguration.ProductType, not from the dropdown, which is filled only on Load.
        /// </summary>
        private void InitializeComponentCustom()
        {
            this.radDropDownListWorkArea.DataSource = new List<SelectListItemDTO>();
            this.ProductTypeRadDropDown.DataSource = new List<SelectListItemDTO>();
            SetComponentVisibilities();
        }
        private void SetComponentVisibilities()
        {
            databaseTypeRadLabel.Hide();
            SetWorkAreaVisibility(AppConfiguration.ProductType);
            SetWorkAreaLabelVisibility(AppConfiguration.ProductType);
            SetIntegrationCheckboxVisibility(AppConfiguration.ProductType);
        }
        private void ConfigurationForm_Load(object sender, EventArgs e)
        {
            // The product list must be filled before SetFormValues, because the
            // SelectedMergedProductType setter selects an item by value within it.
            RefreshProductTypeDataSource();

            if (AppConfiguration.IsInitialized)
            {
                SetFormValues();
            }
        }
        /// <summary>
        /// The stored connection string is shown in the same encrypted form that dbRadButton_Click
        /// writes, so the later DecryptPassword calls reverse it. The hidden databaseTypeRadLabel
        /// holds the database type as text for the save step. The work-area list is reloaded before
        /// SelectedWorkArea is assigned so the stored value can match an item.
        /// </summary>
        private void SetFormValues()
        {
            this.SelectedMergedProductType = AppConfiguration.ProductType;
            if (!string.IsNullOrEmpty(AppConfiguration.KvkkConnectionString))
            {
                this.dbTextBox.Text = ConnectionStringHelper.EncryptPassword(AppConfiguration.KvkkConnectionString);
                this.databaseTypeRadLabel.Text = AppConfiguration.DatabaseTypeInternal.ToString();
            }
            if (AppConfiguration.ProductType == ProductTypeEnum.BP ||
                AppConfiguration.ProductType == ProductTypeEnum.TigerHRWithPayroll)
            {
                RefreshWorkAreaDataSource();
                SelectedWorkArea = AppConfiguration.WorkArea;
            }
        }
        private void ConfigurationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_isInitial)
            {
                Application.Exit();
            }
        }
        private void dbRadButton_Click(object sender, EventArgs e)
        {
            // The dialog offers the SQL data source plus the unspecified source restricted to the
            // SQL provider, and is seeded with the decrypted current text; empty text is passed on
            // as it is.
            var connectionDialog = new DataConnectionDialog();
            connectionDialog.DataSources.Add(DataSource.SqlDataSource);
            connectionDialog.UnspecifiedDataSource.Providers.Add(DataProvider.SqlDataProvider);
            connectionDialog.DataSources.Add(connectionDialog.UnspecifiedDataSource);
            connectionDialog.SelectedDataSource = DataSource.SqlDataSource;
            connectionDialog.SelectedDataProvider = DataProvider.SqlDataProvider;
            connectionDialog.ConnectionString = string.IsNullOrEmpty(this.dbTextBox.Text) ?
                this.dbTextBox.Text :
                ConnectionStringHelper.DecryptPassword(this.dbTextBox.Text);
            if (DataConnectionDialog.Show(connectionDialog) == DialogResult.OK)
            {
                // The dialog's string is passed through SqlConnectionStringBuilder and stored
                // encrypted; an OK result replaces any previous connection.
                var builder = new System.Data.SqlClient.SqlConnectionStringBuilder(connectionDialog.ConnectionString);
                string unEncryptedKvkkConnectionString = builder.ConnectionString;
                this.dbTextBox.Text = ConnectionStringHelper.EncryptPassword(unEncryptedKvkkConnectionString);
                // The type code is "1" for the SQL source and "2" for the Oracle source; any other
                // source leaves the previous code in the label.
                if (connectionDialog.SelectedDataSource.Equals(DataSource.SqlDataSource))
                {
                    this.databaseTypeRadLabel.Text = "1";
                }
                else if (connectionDialog.SelectedDataSource.Equals(DataSource.OracleDataSource))
                {
                    this.databaseTypeRadLabel.Text = "2";
                }
                // The work-area list depends on the database, so it is reloaded here for the same
                // merged types that RefreshWorkAreaUI reloads for.
                var productType = SelectedMergedProductType;
                if (productType == ProductTypeEnum.BP ||
                productType == ProductTypeEnum.TigerHRWithPayroll)
                {
                    RefreshWorkAreaDataSource();
                }
            }
        }
        private void saveConfigRadButton_Click(object sender, EventArgs e)
        {
            // Despite its name, this holds the encrypted connection text, which is what gets
            // saved.
            var stringBuilder = this.dbTextBox.Text;

            if (string.IsNullOrEmpty(stringBuilder))
            {
                MessageBoxHelper.ShowWarning(this, "Veritabanı bağlantısı boş olamaz.");
                return;
            }
            if (string.IsNullOrEmpty(this.databaseTypeRadLabel.Text))
            {
                MessageBoxHelper.ShowWarning(this, "Veritabanı tipi boş olamaz.Lütfen veritabanı ayarları ekranından veritabanı tipini seçiniz. ");
                return;
            }

            // The connection is actually opened as a test, and any failure stops the save before
            // anything is written.
            using (var sqlConnection = new System.Data.SqlClient.SqlConnection
                (ConnectionStringHelper.DecryptPassword(stringBuilder)))
            {
                try
                {
                    sqlConnection.Open();
                }
                catch (Exception)
                {
                    MessageBoxHelper.ShowError(this, "Veritabanı bağlantısı başarısız.");
                    return;
                }
            }
            // A work area is required only while the work-area dropdown is visible, which
            // RefreshWorkAreaUI ties to BP and TigerHRWithPayroll.
            if (this.radDropDownListWorkArea.Visible &&
                this.SelectedWorkArea.NotAssigned())
            {
                MessageBoxHelper.ShowWarning(this, "Lütfen geçerli bir çalışma alanı seçiniz.");
                return;
            }


            try
            {
                // The merged product type is saved as its integer value, so a payroll-integrated
                // choice is stored as its own enum member.
                var productType = ((int)this.SelectedMergedProductType).ToString();
                var shouldSetWorkArea = this.radDropDownListWorkArea.Visible;
                ConfigurationHelper.UpdateConnString("kvkk", stringBuilder);
                ConfigurationHelper.UpdateAppSetting("databaseType", databaseTypeRadLabel.Text);
                ConfigurationHelper.UpdateAppSetting("productType", productType);
                if (shouldSetWorkArea)
                {
                    ConfigurationHelper.UpdateAppSetting("workArea", SelectedWorkArea);
                }
                // The XML always gets a work area: the selected one when the dropdown is visible,
                // otherwise the one already in AppConfiguration.
                var settings = new KVKKSetupSettings
                {
                    ConnectionString = stringBuilder,
                    DatabaseType = databaseTypeRadLabel.Text,
                    ProductType = productType
                };
                if (shouldSetWorkArea)
                {
                    settings.WorkArea = this.SelectedWorkArea;
                }
                else
                {
                    settings.WorkArea = AppConfiguration.WorkArea;
                }
                ConfigurationHelper.UpdateSetupSettingsXml(settings);
                // These calls run only after all settings are written, and the later ones read
                // AppConfiguration.ProductType rather than the form's selection;
                // ShouldRunWorkAreaBasedScripts is set before ManageScriptVersion is called.
                AppConfigurator.Configure();
                DIConfigurator.Configure();
                DALConfigurator.Configure();
                Logger.Init();
                PayrollIntegration.Init(AppConfiguration.ProductType);
                AppConfiguration.ShouldRunWorkAreaBasedScripts = true;
                PayrollIntegration.Instance.ManageScriptVersion();
                ConfigurationHelper.LoadAnonymousDefinition();
                ModelConfigurator.Init(AppConfiguration.ProductType);
                // _isInitial is cleared before Close so that ConfigurationForm_FormClosed does not
                // exit the application after a successful save.
                this._isInitial = false;
                this.Close();
            }
            catch (Exception exception)
            {
                Logger._log.Error(exception);
                MessageBoxHelper.ShowError(this, "Beklenmeyen bir hata oluştu.");
            }
        }
        /// <summary>
        /// The checkbox is shown or hidden from the base dropdown value, not the merged one, so
        /// checking the box never hides it.
        /// </summary>
        private void ProductTypeRadDropDown_SelectedValueChanged(object sender, EventArgs e)
        {
            var productType = GetProductTypeFromDropDown();
            SetIntegrationCheckboxVisibility(productType);
        }
        private void ProductTypeRadDropDown_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            RefreshWorkAreaUI();
        }
        private void entegrationCheckBox_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            RefreshWorkAreaUI();
        }
        private void radButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close(); 
        }

        #region Private Methods
        private void RefreshProductTypeDataSource()
        {
            ProductTypeRadDropDown.DataSource = EnumHelper.GetEnumSelectList<ProductTypeEnum>();
            ProductTypeRadDropDown.DisplayMember = "Text";
            ProductTypeRadDropDown.ValueMember = "Value";
        }
        /// <summary>
        /// Does nothing while no connection has been chosen. Otherwise it queries work areas with
        /// the decrypted string. On any exception it swaps in an empty list, so SelectedWorkArea
        /// returns empty and a save with the dropdown visible is blocked.
        /// </summary>
        private void RefreshWorkAreaDataSource()
        {
            if (dbTextBox.Text.NotAssigned())
            {
                return;
            }
            try
            {
                var connString = ConnectionStringHelper.DecryptPassword(dbTextBox.Text);
                var tigerHrWorkAreas = _workAreaBusiness.GetAllAsSelectListWithConnectionString(connString);
                radDropDownListWorkArea.DataSource = tigerHrWorkAreas;
                radDropDownListWorkArea.DisplayMember = "Text";
                radDropDownListWorkArea.ValueMember = "Value";
            }
            catch (Exception)
            {
                radDropDownListWorkArea.DataSource = new List<SelectListItemDTO>();
                MessageBoxHelper.ShowError(this, "Tanımlı çalışma alanı bulunamadı. Lütfen veri tabanı bağlantı bilgilerinizi kontrol ediniz.");
            }


        }
        private void SetIntegrationCheckboxVisibility(ProductTypeEnum productType)
        {
            if (productType == ProductTypeEnum.TigerHR || productType == ProductTypeEnum.DorlevelHR)
            {
                entegrationCheckBox.Show();
            }
            else
            {
                entegrationCheckBox.Hide();
            }
        }
        private void SetWorkAreaVisibility(ProductTypeEnum productType)
        {
            if (productType == ProductTypeEnum.BP || productType == ProductTypeEnum.TigerHRWithPayroll)
            {
                radDropDownListWorkArea.Show();
                radLabelWorkArea.Show();
            }
            else
            {
                radDropDownListWorkArea.Hide();
                radLabelWorkArea.Hide();
            }
        }
        private void SetWorkAreaLabelVisibility(ProductTypeEnum productType)
        {
            if (productType == ProductTypeEnum.TigerHRWithPayroll)
            {
                radLabelWorkAreaInfo.Show();
            }
            else
            {
                radLabelWorkAreaInfo.Hide();
            }
        }
        public ProductTypeEnum GetProductTypeFromDropDown()
        {
            // The selected item's Value must be an exact, case-sensitive enum member name for
            // Enum.IsDefined to accept it, otherwise an exception is thrown. After that check, the
            // case-insensitive TryParse cannot fail.
            var selectedProductType = (SelectListItemDTO)ProductTypeRadDropDown.SelectedItem.DataBoundItem;
            var isValid = Enum.IsDefined(typeof(ProductTypeEnum), selectedProductType.Value);
            if (!isValid)
            {
                throw new Exception("Geçersiz ürün tipi seçili");
            }
            Enum.TryParse<ProductTypeEnum>(selectedProductType.Value, true, out ProductTypeEnum result);
            return result;
        }
        /// <summary>
        /// Shared by the product-index and checkbox handlers. Visibility follows the merged type,
        /// and for BP or TigerHRWithPayroll each change queries the database again for work areas.
        /// </summary>
        private void RefreshWorkAreaUI()
        {
            var productType = SelectedMergedProductType;

            SetWorkAreaVisibility(productType);
            SetWorkAreaLabelVisibility(productType);
            if (productType == ProductTypeEnum.BP ||
                productType == ProductTypeEnum.TigerHRWithPayroll)
            {
                RefreshWorkAreaDataSource();
            }
        }
        #endregion
    }
}
