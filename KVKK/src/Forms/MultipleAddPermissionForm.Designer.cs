namespace KVKK.Forms
{
    partial class MultipleAddPermissionForm
    {
        /// <summary>
        /// Builds the bulk consent form: the consent definition (fields grid with a tick column,
        /// start and end date, description) on the left, the filter and the selected employees
        /// (with a remove button column) on the right, and the save button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.GridViewCheckBoxColumn rowSelectColumn = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCommandColumn removeColumn = new Telerik.WinControls.UI.GridViewCommandColumn();
            this.radPanelMultiplePermissionDefinitions = new Telerik.WinControls.UI.RadPanel();
            this.radTextBoxDescription = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelDescription = new Telerik.WinControls.UI.RadLabel();
            this.radLabelPermissionEndDate = new Telerik.WinControls.UI.RadLabel();
            this.radDateTimePickerPermissionEndDate = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radLabelPermissionStartDate = new Telerik.WinControls.UI.RadLabel();
            this.radDateTimePickerPermissionStartDate = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radGridPermissionRecord = new Telerik.WinControls.UI.RadGridView();
            this.radButtonSave = new Telerik.WinControls.UI.RadButton();
            this.radPanelSelectedEmployees = new Telerik.WinControls.UI.RadPanel();
            this.radDropDownListFirm = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabelFirm = new Telerik.WinControls.UI.RadLabel();
            this.radDropDownListCompany = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabelCompany = new Telerik.WinControls.UI.RadLabel();
            this.radDropDownListEmployeeActiveStatus = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabelIsActive = new Telerik.WinControls.UI.RadLabel();
            this.radDateTimePickerJobQuitDateRangeBegin = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radLabelJobQuitDate = new Telerik.WinControls.UI.RadLabel();
            this.radDateTimePickerJobQuitDateRangeEnd = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radGridViewSelectedEmployees = new Telerik.WinControls.UI.RadGridView();
            this.radPanelMultiplePermissionDefinitions.SuspendLayout();
            this.radPanelSelectedEmployees.SuspendLayout();
            this.SuspendLayout();
            // 
            // radPanelMultiplePermissionDefinitions
            // 
            this.radPanelMultiplePermissionDefinitions.Controls.Add(this.radLabelPermissionStartDate);
            this.radPanelMultiplePermissionDefinitions.Controls.Add(this.radDateTimePickerPermissionStartDate);
            this.radPanelMultiplePermissionDefinitions.Controls.Add(this.radLabelPermissionEndDate);
            this.radPanelMultiplePermissionDefinitions.Controls.Add(this.radDateTimePickerPermissionEndDate);
            this.radPanelMultiplePermissionDefinitions.Controls.Add(this.radLabelDescription);
            this.radPanelMultiplePermissionDefinitions.Controls.Add(this.radTextBoxDescription);
            this.radPanelMultiplePermissionDefinitions.Controls.Add(this.radGridPermissionRecord);
            this.radPanelMultiplePermissionDefinitions.Location = new System.Drawing.Point(12, 12);
            this.radPanelMultiplePermissionDefinitions.Name = "radPanelMultiplePermissionDefinitions";
            this.radPanelMultiplePermissionDefinitions.Size = new System.Drawing.Size(440, 560);
            this.radPanelMultiplePermissionDefinitions.TabIndex = 0;
            // 
            // radLabelPermissionStartDate
            // 
            this.radLabelPermissionStartDate.Location = new System.Drawing.Point(8, 12);
            this.radLabelPermissionStartDate.Name = "radLabelPermissionStartDate";
            this.radLabelPermissionStartDate.Text = "İzin Başlangıç Tarihi";
            // 
            // radDateTimePickerPermissionStartDate
            // 
            this.radDateTimePickerPermissionStartDate.Location = new System.Drawing.Point(150, 10);
            this.radDateTimePickerPermissionStartDate.Name = "radDateTimePickerPermissionStartDate";
            this.radDateTimePickerPermissionStartDate.Size = new System.Drawing.Size(160, 20);
            this.radDateTimePickerPermissionStartDate.TabIndex = 1;
            // 
            // radLabelPermissionEndDate
            // 
            this.radLabelPermissionEndDate.Location = new System.Drawing.Point(8, 42);
            this.radLabelPermissionEndDate.Name = "radLabelPermissionEndDate";
            this.radLabelPermissionEndDate.Text = "İzin Bitiş Tarihi";
            // 
            // radDateTimePickerPermissionEndDate
            // 
            this.radDateTimePickerPermissionEndDate.Location = new System.Drawing.Point(150, 40);
            this.radDateTimePickerPermissionEndDate.Name = "radDateTimePickerPermissionEndDate";
            this.radDateTimePickerPermissionEndDate.Size = new System.Drawing.Size(160, 20);
            this.radDateTimePickerPermissionEndDate.TabIndex = 2;
            // 
            // radLabelDescription
            // 
            this.radLabelDescription.Location = new System.Drawing.Point(8, 72);
            this.radLabelDescription.Name = "radLabelDescription";
            this.radLabelDescription.Text = "Açıklama";
            // 
            // radTextBoxDescription
            // 
            this.radTextBoxDescription.Location = new System.Drawing.Point(150, 70);
            this.radTextBoxDescription.MaxLength = 500;
            this.radTextBoxDescription.Name = "radTextBoxDescription";
            this.radTextBoxDescription.Size = new System.Drawing.Size(280, 20);
            this.radTextBoxDescription.TabIndex = 3;
            // 
            // radGridPermissionRecord
            // 
            rowSelectColumn.EnableHeaderCheckBox = true;
            rowSelectColumn.HeaderText = "";
            rowSelectColumn.Name = "rowSelectColumn";
            rowSelectColumn.Width = 30;
            this.radGridPermissionRecord.MasterTemplate.AllowAddNewRow = false;
            this.radGridPermissionRecord.MasterTemplate.AllowDeleteRow = false;
            this.radGridPermissionRecord.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] { rowSelectColumn });
            this.radGridPermissionRecord.MasterTemplate.EnableFiltering = true;
            this.radGridPermissionRecord.Location = new System.Drawing.Point(8, 100);
            this.radGridPermissionRecord.Name = "radGridPermissionRecord";
            this.radGridPermissionRecord.Size = new System.Drawing.Size(424, 450);
            this.radGridPermissionRecord.TabIndex = 4;
            // 
            // radPanelSelectedEmployees
            // 
            this.radPanelSelectedEmployees.Controls.Add(this.radLabelFirm);
            this.radPanelSelectedEmployees.Controls.Add(this.radDropDownListFirm);
            this.radPanelSelectedEmployees.Controls.Add(this.radLabelCompany);
            this.radPanelSelectedEmployees.Controls.Add(this.radDropDownListCompany);
            this.radPanelSelectedEmployees.Controls.Add(this.radLabelIsActive);
            this.radPanelSelectedEmployees.Controls.Add(this.radDropDownListEmployeeActiveStatus);
            this.radPanelSelectedEmployees.Controls.Add(this.radLabelJobQuitDate);
            this.radPanelSelectedEmployees.Controls.Add(this.radDateTimePickerJobQuitDateRangeBegin);
            this.radPanelSelectedEmployees.Controls.Add(this.radDateTimePickerJobQuitDateRangeEnd);
            this.radPanelSelectedEmployees.Controls.Add(this.radGridViewSelectedEmployees);
            this.radPanelSelectedEmployees.Location = new System.Drawing.Point(460, 12);
            this.radPanelSelectedEmployees.Name = "radPanelSelectedEmployees";
            this.radPanelSelectedEmployees.Size = new System.Drawing.Size(620, 560);
            this.radPanelSelectedEmployees.TabIndex = 5;
            // 
            // filter controls (read-only: they show the filter the employees were chosen by)
            // 
            this.radLabelFirm.Location = new System.Drawing.Point(8, 12);
            this.radLabelFirm.Name = "radLabelFirm";
            this.radLabelFirm.Text = "Firma";
            this.radDropDownListFirm.Enabled = false;
            this.radDropDownListFirm.Location = new System.Drawing.Point(110, 10);
            this.radDropDownListFirm.Name = "radDropDownListFirm";
            this.radDropDownListFirm.Size = new System.Drawing.Size(180, 20);
            this.radLabelCompany.Location = new System.Drawing.Point(310, 12);
            this.radLabelCompany.Name = "radLabelCompany";
            this.radLabelCompany.Text = "İşyeri";
            this.radDropDownListCompany.Enabled = false;
            this.radDropDownListCompany.Location = new System.Drawing.Point(410, 10);
            this.radDropDownListCompany.Name = "radDropDownListCompany";
            this.radDropDownListCompany.Size = new System.Drawing.Size(180, 20);
            this.radLabelIsActive.Location = new System.Drawing.Point(8, 42);
            this.radLabelIsActive.Name = "radLabelIsActive";
            this.radLabelIsActive.Text = "Aktif";
            this.radDropDownListEmployeeActiveStatus.Enabled = false;
            this.radDropDownListEmployeeActiveStatus.Location = new System.Drawing.Point(110, 40);
            this.radDropDownListEmployeeActiveStatus.Name = "radDropDownListEmployeeActiveStatus";
            this.radDropDownListEmployeeActiveStatus.Size = new System.Drawing.Size(180, 20);
            this.radLabelJobQuitDate.Location = new System.Drawing.Point(310, 42);
            this.radLabelJobQuitDate.Name = "radLabelJobQuitDate";
            this.radLabelJobQuitDate.Text = "Çıkış Tarihi";
            this.radDateTimePickerJobQuitDateRangeBegin.Enabled = false;
            this.radDateTimePickerJobQuitDateRangeBegin.Location = new System.Drawing.Point(410, 40);
            this.radDateTimePickerJobQuitDateRangeBegin.Name = "radDateTimePickerJobQuitDateRangeBegin";
            this.radDateTimePickerJobQuitDateRangeBegin.Size = new System.Drawing.Size(90, 20);
            this.radDateTimePickerJobQuitDateRangeEnd.Enabled = false;
            this.radDateTimePickerJobQuitDateRangeEnd.Location = new System.Drawing.Point(505, 40);
            this.radDateTimePickerJobQuitDateRangeEnd.Name = "radDateTimePickerJobQuitDateRangeEnd";
            this.radDateTimePickerJobQuitDateRangeEnd.Size = new System.Drawing.Size(90, 20);
            // 
            // radGridViewSelectedEmployees
            // 
            removeColumn.DefaultText = "Çıkar";
            removeColumn.HeaderText = "";
            removeColumn.Name = "removeColumn";
            removeColumn.UseDefaultText = true;
            removeColumn.Width = 60;
            this.radGridViewSelectedEmployees.MasterTemplate.AllowAddNewRow = false;
            this.radGridViewSelectedEmployees.MasterTemplate.AllowDeleteRow = false;
            this.radGridViewSelectedEmployees.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] { removeColumn });
            this.radGridViewSelectedEmployees.MasterTemplate.EnableFiltering = true;
            this.radGridViewSelectedEmployees.Location = new System.Drawing.Point(8, 70);
            this.radGridViewSelectedEmployees.Name = "radGridViewSelectedEmployees";
            this.radGridViewSelectedEmployees.Size = new System.Drawing.Size(604, 480);
            this.radGridViewSelectedEmployees.TabIndex = 6;
            this.radGridViewSelectedEmployees.CommandCellClick += new Telerik.WinControls.UI.CommandCellClickEventHandler(this.radGridViewSelectedEmployees_CommandCellClick);
            // 
            // radButtonSave
            // 
            this.radButtonSave.Location = new System.Drawing.Point(960, 580);
            this.radButtonSave.Name = "radButtonSave";
            this.radButtonSave.Size = new System.Drawing.Size(120, 28);
            this.radButtonSave.TabIndex = 7;
            this.radButtonSave.Text = "Kaydet";
            this.radButtonSave.Click += new System.EventHandler(this.radButtonSave_ClickAsync);
            // 
            // MultipleAddPermissionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1092, 620);
            this.Controls.Add(this.radPanelMultiplePermissionDefinitions);
            this.Controls.Add(this.radPanelSelectedEmployees);
            this.Controls.Add(this.radButtonSave);
            this.Name = "MultipleAddPermissionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Toplu Kişisel Veri İzni Tanımlama";
            this.Load += new System.EventHandler(this.MultipleAddPermissionForm_Load);
            this.radPanelMultiplePermissionDefinitions.ResumeLayout(false);
            this.radPanelMultiplePermissionDefinitions.PerformLayout();
            this.radPanelSelectedEmployees.ResumeLayout(false);
            this.radPanelSelectedEmployees.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
