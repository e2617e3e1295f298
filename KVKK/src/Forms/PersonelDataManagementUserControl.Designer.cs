namespace KVKK.Forms
{
    partial class PersonelDataManagementUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCommandColumn gridViewCommandColumn1 = new Telerik.WinControls.UI.GridViewCommandColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonelDataManagementUserControl));
            this.radButtonAddPermission = new Telerik.WinControls.UI.RadButton();
            this.radGridPermissionRecord = new Telerik.WinControls.UI.RadGridView();
            this.listPermissionRecordsButton = new Telerik.WinControls.UI.RadButton();
            this.deletePermissionRecordButton = new Telerik.WinControls.UI.RadButton();
            this.radLabelEmployeeSelection = new Telerik.WinControls.UI.RadLabel();
            this.radLabelSelectedEmployee = new Telerik.WinControls.UI.RadLabel();
            this.radButtonEmployeeLookup = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAddPermission)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridPermissionRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridPermissionRecord.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listPermissionRecordsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deletePermissionRecordButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelEmployeeSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSelectedEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonEmployeeLookup)).BeginInit();
            this.SuspendLayout();
            // 
            // radButtonAddPermission
            // 
            this.radButtonAddPermission.Location = new System.Drawing.Point(131, 55);
            this.radButtonAddPermission.Name = "radButtonAddPermission";
            this.radButtonAddPermission.Size = new System.Drawing.Size(110, 24);
            this.radButtonAddPermission.TabIndex = 3;
            this.radButtonAddPermission.Text = "Kişisel Veri İzni Ekle";
            this.radButtonAddPermission.Click += new System.EventHandler(this.radButtonAddPermission_Click);
            // 
            // radGridPermissionRecord
            // 
            this.radGridPermissionRecord.AllowDrop = true;
            this.radGridPermissionRecord.Location = new System.Drawing.Point(0, 135);
            this.radGridPermissionRecord.Margin = new System.Windows.Forms.Padding(0);
            // 
            // 
            // 
            this.radGridPermissionRecord.MasterTemplate.AllowAddNewRow = false;
            this.radGridPermissionRecord.MasterTemplate.AllowDeleteRow = false;
            this.radGridPermissionRecord.MasterTemplate.AllowRowResize = false;
            gridViewCheckBoxColumn1.AllowFiltering = false;
            gridViewCheckBoxColumn1.AllowGroup = false;
            gridViewCheckBoxColumn1.AllowNaturalSort = false;
            gridViewCheckBoxColumn1.AllowReorder = false;
            gridViewCheckBoxColumn1.AllowResize = false;
            gridViewCheckBoxColumn1.AllowSearching = false;
            gridViewCheckBoxColumn1.AllowSort = false;
            gridViewCheckBoxColumn1.CheckFilteredRows = false;
            gridViewCheckBoxColumn1.EnableHeaderCheckBox = true;
            gridViewCheckBoxColumn1.HeaderCheckBoxAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewCheckBoxColumn1.HeaderText = "";
            gridViewCheckBoxColumn1.Name = "checkBoxColumn";
            gridViewCheckBoxColumn1.Width = 30;
            gridViewCommandColumn1.AllowNaturalSort = false;
            gridViewCommandColumn1.AllowReorder = false;
            gridViewCommandColumn1.AllowResize = false;
            gridViewCommandColumn1.AllowSort = false;
            gridViewCommandColumn1.DefaultText = "Güncelle";
            gridViewCommandColumn1.HeaderText = "";
            gridViewCommandColumn1.Name = "updateColumn";
            gridViewCommandColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewCommandColumn1.UseDefaultText = true;
            gridViewCommandColumn1.VisibleInColumnChooser = false;
            gridViewCommandColumn1.Width = 70;
            this.radGridPermissionRecord.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewCheckBoxColumn1,
            gridViewCommandColumn1});
            this.radGridPermissionRecord.MasterTemplate.EnableFiltering = true;
            this.radGridPermissionRecord.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.radGridPermissionRecord.Name = "radGridPermissionRecord";
            this.radGridPermissionRecord.Size = new System.Drawing.Size(1003, 379);
            this.radGridPermissionRecord.TabIndex = 1;
            this.radGridPermissionRecord.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.radGridPermissionRecord_CellFormatting);
            this.radGridPermissionRecord.ValueChanged += new System.EventHandler(this.radGridPermissionRecord_ValueChanged);
            this.radGridPermissionRecord.CommandCellClick += new Telerik.WinControls.UI.CommandCellClickEventHandler(this.radGridPermissionRecord_CommandCellClick);
            // 
            // listPermissionRecordsButton
            // 
            this.listPermissionRecordsButton.Location = new System.Drawing.Point(3, 55);
            this.listPermissionRecordsButton.Name = "listPermissionRecordsButton";
            this.listPermissionRecordsButton.Size = new System.Drawing.Size(110, 24);
            this.listPermissionRecordsButton.TabIndex = 2;
            this.listPermissionRecordsButton.Text = "Kayıtları Listele";
            this.listPermissionRecordsButton.Click += new System.EventHandler(this.listPermissionRecordsButton_Click);
            // 
            // deletePermissionRecordButton
            // 
            this.deletePermissionRecordButton.Location = new System.Drawing.Point(3, 94);
            this.deletePermissionRecordButton.Name = "deletePermissionRecordButton";
            this.deletePermissionRecordButton.Size = new System.Drawing.Size(110, 24);
            this.deletePermissionRecordButton.TabIndex = 3;
            this.deletePermissionRecordButton.Text = "Kişisel Veri İzni Sil";
            this.deletePermissionRecordButton.Click += new System.EventHandler(this.deletePermissionRecordButton_Click);
            // 
            // radLabelEmployeeSelection
            // 
            this.radLabelEmployeeSelection.Location = new System.Drawing.Point(3, 17);
            this.radLabelEmployeeSelection.Name = "radLabelEmployeeSelection";
            this.radLabelEmployeeSelection.Size = new System.Drawing.Size(70, 18);
            this.radLabelEmployeeSelection.TabIndex = 4;
            this.radLabelEmployeeSelection.Text = "Adı Soyadı* :";
            // 
            // radLabelSelectedEmployee
            // 
            this.radLabelSelectedEmployee.Location = new System.Drawing.Point(164, 17);
            this.radLabelSelectedEmployee.Name = "radLabelSelectedEmployee";
            this.radLabelSelectedEmployee.Size = new System.Drawing.Size(48, 18);
            this.radLabelSelectedEmployee.TabIndex = 5;
            this.radLabelSelectedEmployee.Text = "Seçiniz...";
            // 
            // radButtonEmployeeLookup
            // 
            this.radButtonEmployeeLookup.Image = ((System.Drawing.Image)(resources.GetObject("radButtonEmployeeLookup.Image")));
            this.radButtonEmployeeLookup.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonEmployeeLookup.Location = new System.Drawing.Point(131, 14);
            this.radButtonEmployeeLookup.Name = "radButtonEmployeeLookup";
            this.radButtonEmployeeLookup.Size = new System.Drawing.Size(23, 24);
            this.radButtonEmployeeLookup.TabIndex = 6;
            this.radButtonEmployeeLookup.Click += new System.EventHandler(this.radButtonEmployeeLookup_Click);
            // 
            // PersonelDataManagementUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radButtonEmployeeLookup);
            this.Controls.Add(this.radLabelSelectedEmployee);
            this.Controls.Add(this.radLabelEmployeeSelection);
            this.Controls.Add(this.radButtonAddPermission);
            this.Controls.Add(this.deletePermissionRecordButton);
            this.Controls.Add(this.listPermissionRecordsButton);
            this.Controls.Add(this.radGridPermissionRecord);
            this.Name = "PersonelDataManagementUserControl";
            this.Size = new System.Drawing.Size(1003, 512);
            this.Load += new System.EventHandler(this.PersonelDataManagementUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAddPermission)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridPermissionRecord.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridPermissionRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listPermissionRecordsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deletePermissionRecordButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelEmployeeSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSelectedEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonEmployeeLookup)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadButton radButtonAddPermission;
        private Telerik.WinControls.UI.RadGridView radGridPermissionRecord;
        private Telerik.WinControls.UI.RadButton listPermissionRecordsButton;
        private Telerik.WinControls.UI.RadButton deletePermissionRecordButton;
        private Telerik.WinControls.UI.RadLabel radLabelEmployeeSelection;
        private Telerik.WinControls.UI.RadLabel radLabelSelectedEmployee;
        private Telerik.WinControls.UI.RadButton radButtonEmployeeLookup;
    }
}
