namespace KVKK.Forms
{
    partial class MultiplePersonelDataManagementUserControl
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
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.radButtonAddPermission = new Telerik.WinControls.UI.RadButton();
            this.radGridPermissionRecord = new Telerik.WinControls.UI.RadGridView();
            this.listPermissionRecordsButton = new Telerik.WinControls.UI.RadButton();
            this.deletePermissionRecordButton = new Telerik.WinControls.UI.RadButton();
            this.radDropDownListCompany = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabelCompany = new Telerik.WinControls.UI.RadLabel();
            this.radDropDownListGroupCompany = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabelGroupCompany = new Telerik.WinControls.UI.RadLabel();
            this.radDateTimePickerJobQuitDateRangeEnd = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radLabelJobQuitDate = new Telerik.WinControls.UI.RadLabel();
            this.radDateTimePickerJobQuitDateRangeBegin = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radDropDownListIsActive = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabelIsAnonymous = new Telerik.WinControls.UI.RadLabel();
            this.radLabelValidationMessage = new Telerik.WinControls.UI.RadLabel();
            this.radButtonSendToExcel = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAddPermission)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridPermissionRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridPermissionRecord.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listPermissionRecordsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deletePermissionRecordButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListGroupCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelGroupCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerJobQuitDateRangeEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelJobQuitDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerJobQuitDateRangeBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListIsActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelIsAnonymous)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelValidationMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonSendToExcel)).BeginInit();
            this.SuspendLayout();
            // 
            // radButtonAddPermission
            // 
            this.radButtonAddPermission.Location = new System.Drawing.Point(140, 139);
            this.radButtonAddPermission.Name = "radButtonAddPermission";
            this.radButtonAddPermission.Size = new System.Drawing.Size(110, 24);
            this.radButtonAddPermission.TabIndex = 3;
            this.radButtonAddPermission.Text = "Kişisel Veri İzni Ekle";
            this.radButtonAddPermission.Click += new System.EventHandler(this.radButtonAddPermission_Click);
            // 
            // radGridPermissionRecord
            // 
            this.radGridPermissionRecord.AllowDrop = true;
            this.radGridPermissionRecord.Location = new System.Drawing.Point(0, 180);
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
            this.radGridPermissionRecord.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewCheckBoxColumn1});
            this.radGridPermissionRecord.MasterTemplate.EnableFiltering = true;
            this.radGridPermissionRecord.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.radGridPermissionRecord.Name = "radGridPermissionRecord";
            this.radGridPermissionRecord.Size = new System.Drawing.Size(1003, 334);
            this.radGridPermissionRecord.TabIndex = 1;
            this.radGridPermissionRecord.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.radGridPermissionRecord_CellFormatting);
            this.radGridPermissionRecord.ValueChanged += new System.EventHandler(this.radGridPermissionRecord_ValueChanged);
            // 
            // listPermissionRecordsButton
            // 
            this.listPermissionRecordsButton.Location = new System.Drawing.Point(12, 139);
            this.listPermissionRecordsButton.Name = "listPermissionRecordsButton";
            this.listPermissionRecordsButton.Size = new System.Drawing.Size(110, 24);
            this.listPermissionRecordsButton.TabIndex = 2;
            this.listPermissionRecordsButton.Text = "Kayıtları Listele";
            this.listPermissionRecordsButton.Click += new System.EventHandler(this.listPermissionRecordsButton_Click);
            // 
            // deletePermissionRecordButton
            // 
            this.deletePermissionRecordButton.Location = new System.Drawing.Point(267, 139);
            this.deletePermissionRecordButton.Name = "deletePermissionRecordButton";
            this.deletePermissionRecordButton.Size = new System.Drawing.Size(110, 24);
            this.deletePermissionRecordButton.TabIndex = 3;
            this.deletePermissionRecordButton.Text = "Kişisel Veri İzni Sil";
            this.deletePermissionRecordButton.Click += new System.EventHandler(this.deletePermissionRecordButton_Click);
            // 
            // radDropDownListCompany
            // 
            this.radDropDownListCompany.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListCompany.Location = new System.Drawing.Point(107, 55);
            this.radDropDownListCompany.Name = "radDropDownListCompany";
            this.radDropDownListCompany.Size = new System.Drawing.Size(217, 20);
            this.radDropDownListCompany.TabIndex = 35;
            // 
            // radLabelCompany
            // 
            this.radLabelCompany.Location = new System.Drawing.Point(12, 55);
            this.radLabelCompany.Name = "radLabelCompany";
            this.radLabelCompany.Size = new System.Drawing.Size(32, 18);
            this.radLabelCompany.TabIndex = 34;
            this.radLabelCompany.Text = "İşyeri";
            // 
            // radDropDownListGroupCompany
            // 
            this.radDropDownListGroupCompany.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListGroupCompany.Location = new System.Drawing.Point(107, 17);
            this.radDropDownListGroupCompany.Name = "radDropDownListGroupCompany";
            this.radDropDownListGroupCompany.Size = new System.Drawing.Size(217, 20);
            this.radDropDownListGroupCompany.TabIndex = 33;
            // 
            // radLabelGroupCompany
            // 
            this.radLabelGroupCompany.Location = new System.Drawing.Point(12, 17);
            this.radLabelGroupCompany.Name = "radLabelGroupCompany";
            this.radLabelGroupCompany.Size = new System.Drawing.Size(80, 18);
            this.radLabelGroupCompany.TabIndex = 32;
            this.radLabelGroupCompany.Text = "Kurum/İşletme";
            // 
            // radDateTimePickerJobQuitDateRangeEnd
            // 
            this.radDateTimePickerJobQuitDateRangeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.radDateTimePickerJobQuitDateRangeEnd.Location = new System.Drawing.Point(675, 56);
            this.radDateTimePickerJobQuitDateRangeEnd.Name = "radDateTimePickerJobQuitDateRangeEnd";
            this.radDateTimePickerJobQuitDateRangeEnd.NullText = "Tarih Seçiniz";
            this.radDateTimePickerJobQuitDateRangeEnd.Size = new System.Drawing.Size(164, 20);
            this.radDateTimePickerJobQuitDateRangeEnd.TabIndex = 37;
            this.radDateTimePickerJobQuitDateRangeEnd.TabStop = false;
            this.radDateTimePickerJobQuitDateRangeEnd.Value = new System.DateTime(((long)(0)));
            // 
            // radLabelJobQuitDate
            // 
            this.radLabelJobQuitDate.Location = new System.Drawing.Point(360, 56);
            this.radLabelJobQuitDate.Name = "radLabelJobQuitDate";
            this.radLabelJobQuitDate.Size = new System.Drawing.Size(87, 18);
            this.radLabelJobQuitDate.TabIndex = 38;
            this.radLabelJobQuitDate.Text = "İşten Çıkış Tarihi";
            // 
            // radDateTimePickerJobQuitDateRangeBegin
            // 
            this.radDateTimePickerJobQuitDateRangeBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.radDateTimePickerJobQuitDateRangeBegin.Location = new System.Drawing.Point(472, 56);
            this.radDateTimePickerJobQuitDateRangeBegin.Name = "radDateTimePickerJobQuitDateRangeBegin";
            this.radDateTimePickerJobQuitDateRangeBegin.NullText = "Tarih Seçiniz";
            this.radDateTimePickerJobQuitDateRangeBegin.Size = new System.Drawing.Size(164, 20);
            this.radDateTimePickerJobQuitDateRangeBegin.TabIndex = 36;
            this.radDateTimePickerJobQuitDateRangeBegin.TabStop = false;
            this.radDateTimePickerJobQuitDateRangeBegin.Value = new System.DateTime(((long)(0)));
            // 
            // radDropDownListIsActive
            // 
            this.radDropDownListIsActive.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListIsActive.Location = new System.Drawing.Point(472, 21);
            this.radDropDownListIsActive.Name = "radDropDownListIsActive";
            this.radDropDownListIsActive.Size = new System.Drawing.Size(164, 20);
            this.radDropDownListIsActive.TabIndex = 40;
            this.radDropDownListIsActive.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radDropDownListIsActive_SelectedIndexChanged);
            // 
            // radLabelIsAnonymous
            // 
            this.radLabelIsAnonymous.Location = new System.Drawing.Point(360, 19);
            this.radLabelIsAnonymous.Name = "radLabelIsAnonymous";
            this.radLabelIsAnonymous.Size = new System.Drawing.Size(29, 18);
            this.radLabelIsAnonymous.TabIndex = 39;
            this.radLabelIsAnonymous.Text = "Aktif";
            // 
            // radLabelValidationMessage
            // 
            this.radLabelValidationMessage.ForeColor = System.Drawing.Color.Red;
            this.radLabelValidationMessage.Location = new System.Drawing.Point(24, 103);
            this.radLabelValidationMessage.Name = "radLabelValidationMessage";
            this.radLabelValidationMessage.Size = new System.Drawing.Size(2, 2);
            this.radLabelValidationMessage.TabIndex = 41;
            // 
            // radButtonSendToExcel
            // 
            this.radButtonSendToExcel.Image = global::KVKK.Properties.Resources.Excel_icon;
            this.radButtonSendToExcel.Location = new System.Drawing.Point(873, 138);
            this.radButtonSendToExcel.Name = "radButtonSendToExcel";
            this.radButtonSendToExcel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radButtonSendToExcel.Size = new System.Drawing.Size(116, 24);
            this.radButtonSendToExcel.TabIndex = 42;
            this.radButtonSendToExcel.Text = "Excel'e Gönder";
            this.radButtonSendToExcel.Click += new System.EventHandler(this.radButtonSendToExcel_Click);
            // 
            // MultiplePersonelDataManagementUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radButtonSendToExcel);
            this.Controls.Add(this.radLabelValidationMessage);
            this.Controls.Add(this.radDropDownListIsActive);
            this.Controls.Add(this.radLabelIsAnonymous);
            this.Controls.Add(this.radDateTimePickerJobQuitDateRangeEnd);
            this.Controls.Add(this.radLabelJobQuitDate);
            this.Controls.Add(this.radDateTimePickerJobQuitDateRangeBegin);
            this.Controls.Add(this.radDropDownListCompany);
            this.Controls.Add(this.radLabelCompany);
            this.Controls.Add(this.radDropDownListGroupCompany);
            this.Controls.Add(this.radLabelGroupCompany);
            this.Controls.Add(this.radButtonAddPermission);
            this.Controls.Add(this.deletePermissionRecordButton);
            this.Controls.Add(this.listPermissionRecordsButton);
            this.Controls.Add(this.radGridPermissionRecord);
            this.Name = "MultiplePersonelDataManagementUserControl";
            this.Size = new System.Drawing.Size(1003, 512);
            this.Load += new System.EventHandler(this.MultiplePersonelDataManagementUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAddPermission)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridPermissionRecord.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridPermissionRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listPermissionRecordsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deletePermissionRecordButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListGroupCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelGroupCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerJobQuitDateRangeEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelJobQuitDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerJobQuitDateRangeBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListIsActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelIsAnonymous)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelValidationMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonSendToExcel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Telerik.WinControls.UI.RadButton radButtonAddPermission;
        private Telerik.WinControls.UI.RadGridView radGridPermissionRecord;
        private Telerik.WinControls.UI.RadButton listPermissionRecordsButton;
        private Telerik.WinControls.UI.RadButton deletePermissionRecordButton;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListCompany;
        private Telerik.WinControls.UI.RadLabel radLabelCompany;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListGroupCompany;
        private Telerik.WinControls.UI.RadLabel radLabelGroupCompany;
        private Telerik.WinControls.UI.RadDateTimePicker radDateTimePickerJobQuitDateRangeEnd;
        private Telerik.WinControls.UI.RadLabel radLabelJobQuitDate;
        private Telerik.WinControls.UI.RadDateTimePicker radDateTimePickerJobQuitDateRangeBegin;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListIsActive;
        private Telerik.WinControls.UI.RadLabel radLabelIsAnonymous;
        private Telerik.WinControls.UI.RadLabel radLabelValidationMessage;
        private Telerik.WinControls.UI.RadButton radButtonSendToExcel;
    }
}
