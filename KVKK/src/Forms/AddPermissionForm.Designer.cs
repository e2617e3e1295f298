namespace KVKK.Forms
{
    partial class AddPermissionForm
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

        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddPermissionForm));
            this.radTextBoxDescription = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelDescription = new Telerik.WinControls.UI.RadLabel();
            this.radLabelPermissionEndDate = new Telerik.WinControls.UI.RadLabel();
            this.radLabelEmployeeNameSurname = new Telerik.WinControls.UI.RadLabel();
            this.radDateTimePickerPermissionEndDate = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radLabelNameSurname = new Telerik.WinControls.UI.RadLabel();
            this.radLabelPermissionStartDate = new Telerik.WinControls.UI.RadLabel();
            this.radDateTimePickerPermissionStartDate = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radButtonSave = new Telerik.WinControls.UI.RadButton();
            this.radGridPermissionRecord = new Telerik.WinControls.UI.RadGridView();
            this.linkLabelFileOperations = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPermissionEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelEmployeeNameSurname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerPermissionEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelNameSurname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPermissionStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerPermissionStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridPermissionRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridPermissionRecord.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radTextBoxDescription
            // 
            this.radTextBoxDescription.Location = new System.Drawing.Point(49, 267);
            this.radTextBoxDescription.MaxLength = 500;
            this.radTextBoxDescription.Multiline = true;
            this.radTextBoxDescription.Name = "radTextBoxDescription";
            this.radTextBoxDescription.RootElement.StretchVertically = true;
            this.radTextBoxDescription.Size = new System.Drawing.Size(315, 122);
            this.radTextBoxDescription.TabIndex = 22;
            // 
            // radLabelDescription
            // 
            this.radLabelDescription.Location = new System.Drawing.Point(49, 243);
            this.radLabelDescription.Name = "radLabelDescription";
            this.radLabelDescription.Size = new System.Drawing.Size(57, 18);
            this.radLabelDescription.TabIndex = 21;
            this.radLabelDescription.Text = "Açıklama :";
            // 
            // radLabelPermissionEndDate
            // 
            this.radLabelPermissionEndDate.Location = new System.Drawing.Point(49, 120);
            this.radLabelPermissionEndDate.Name = "radLabelPermissionEndDate";
            this.radLabelPermissionEndDate.Size = new System.Drawing.Size(91, 18);
            this.radLabelPermissionEndDate.TabIndex = 19;
            this.radLabelPermissionEndDate.Text = "İzin Bitiş Tarihi : *";
            // 
            // radLabelEmployeeNameSurname
            // 
            this.radLabelEmployeeNameSurname.Location = new System.Drawing.Point(200, 31);
            this.radLabelEmployeeNameSurname.Name = "radLabelEmployeeNameSurname";
            this.radLabelEmployeeNameSurname.Size = new System.Drawing.Size(2, 2);
            this.radLabelEmployeeNameSurname.TabIndex = 20;
            // 
            // radDateTimePickerPermissionEndDate
            // 
            this.radDateTimePickerPermissionEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.radDateTimePickerPermissionEndDate.Location = new System.Drawing.Point(200, 118);
            this.radDateTimePickerPermissionEndDate.Name = "radDateTimePickerPermissionEndDate";
            this.radDateTimePickerPermissionEndDate.NullText = "Tarih Seçiniz";
            this.radDateTimePickerPermissionEndDate.Size = new System.Drawing.Size(164, 20);
            this.radDateTimePickerPermissionEndDate.TabIndex = 16;
            this.radDateTimePickerPermissionEndDate.TabStop = false;
            this.radDateTimePickerPermissionEndDate.Value = new System.DateTime(((long)(0)));
            // 
            // radLabelNameSurname
            // 
            this.radLabelNameSurname.Location = new System.Drawing.Point(49, 31);
            this.radLabelNameSurname.Name = "radLabelNameSurname";
            this.radLabelNameSurname.Size = new System.Drawing.Size(65, 18);
            this.radLabelNameSurname.TabIndex = 17;
            this.radLabelNameSurname.Text = "Adı Soyadı :";
            // 
            // radLabelPermissionStartDate
            // 
            this.radLabelPermissionStartDate.Location = new System.Drawing.Point(49, 81);
            this.radLabelPermissionStartDate.Name = "radLabelPermissionStartDate";
            this.radLabelPermissionStartDate.Size = new System.Drawing.Size(117, 18);
            this.radLabelPermissionStartDate.TabIndex = 14;
            this.radLabelPermissionStartDate.Text = "İzin Başlangıç Tarihi : *";
            // 
            // radDateTimePickerPermissionStartDate
            // 
            this.radDateTimePickerPermissionStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.radDateTimePickerPermissionStartDate.Location = new System.Drawing.Point(200, 79);
            this.radDateTimePickerPermissionStartDate.Name = "radDateTimePickerPermissionStartDate";
            this.radDateTimePickerPermissionStartDate.NullText = "Tarih Seçiniz";
            this.radDateTimePickerPermissionStartDate.Size = new System.Drawing.Size(164, 20);
            this.radDateTimePickerPermissionStartDate.TabIndex = 13;
            this.radDateTimePickerPermissionStartDate.TabStop = false;
            this.radDateTimePickerPermissionStartDate.Value = new System.DateTime(((long)(0)));
            // 
            // radButtonSave
            // 
            this.radButtonSave.Location = new System.Drawing.Point(49, 437);
            this.radButtonSave.Name = "radButtonSave";
            this.radButtonSave.Size = new System.Drawing.Size(154, 33);
            this.radButtonSave.TabIndex = 12;
            this.radButtonSave.Text = "Kaydet";
            this.radButtonSave.Click += new System.EventHandler(this.radButtonSave_Click);
            // 
            // radGridPermissionRecord
            // 
            this.radGridPermissionRecord.Location = new System.Drawing.Point(390, 31);
            // 
            // 
            // 
            this.radGridPermissionRecord.MasterTemplate.AllowAddNewRow = false;
            this.radGridPermissionRecord.MasterTemplate.AllowDeleteRow = false;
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
            gridViewCheckBoxColumn1.Name = "rowSelectColumn";
            gridViewCheckBoxColumn1.Width = 30;
            this.radGridPermissionRecord.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewCheckBoxColumn1});
            this.radGridPermissionRecord.MasterTemplate.EnableFiltering = true;
            this.radGridPermissionRecord.MasterTemplate.MultiSelect = true;
            this.radGridPermissionRecord.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.radGridPermissionRecord.Name = "radGridPermissionRecord";
            this.radGridPermissionRecord.Size = new System.Drawing.Size(480, 357);
            this.radGridPermissionRecord.TabIndex = 11;
            this.radGridPermissionRecord.ValueChanged += new System.EventHandler(this.radGridPermissionRecord_ValueChanged);
            this.radGridPermissionRecord.DataBindingComplete += new Telerik.WinControls.UI.GridViewBindingCompleteEventHandler(this.radGridPermissionRecord_DataBindingComplete);
            // 
            // linkLabelFileOperations
            // 
            this.linkLabelFileOperations.AutoSize = true;
            this.linkLabelFileOperations.Location = new System.Drawing.Point(48, 405);
            this.linkLabelFileOperations.Name = "linkLabelFileOperations";
            this.linkLabelFileOperations.Size = new System.Drawing.Size(155, 13);
            this.linkLabelFileOperations.TabIndex = 23;
            this.linkLabelFileOperations.TabStop = true;
            this.linkLabelFileOperations.Text = "Dosya işlemleri için tıklayınız.";
            this.linkLabelFileOperations.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelFileOperations_LinkClicked);
            // 
            // AddPermissionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(922, 500);
            this.Controls.Add(this.linkLabelFileOperations);
            this.Controls.Add(this.radTextBoxDescription);
            this.Controls.Add(this.radLabelDescription);
            this.Controls.Add(this.radLabelPermissionEndDate);
            this.Controls.Add(this.radLabelEmployeeNameSurname);
            this.Controls.Add(this.radDateTimePickerPermissionEndDate);
            this.Controls.Add(this.radLabelNameSurname);
            this.Controls.Add(this.radLabelPermissionStartDate);
            this.Controls.Add(this.radDateTimePickerPermissionStartDate);
            this.Controls.Add(this.radButtonSave);
            this.Controls.Add(this.radGridPermissionRecord);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AddPermissionForm";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Kişisel Veri İzin Kayıtları";
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPermissionEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelEmployeeNameSurname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerPermissionEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelNameSurname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPermissionStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerPermissionStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridPermissionRecord.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridPermissionRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Telerik.WinControls.UI.RadTextBox radTextBoxDescription;
        private Telerik.WinControls.UI.RadLabel radLabelDescription;
        private Telerik.WinControls.UI.RadLabel radLabelPermissionEndDate;
        private Telerik.WinControls.UI.RadLabel radLabelEmployeeNameSurname;
        private Telerik.WinControls.UI.RadDateTimePicker radDateTimePickerPermissionEndDate;
        private Telerik.WinControls.UI.RadLabel radLabelNameSurname;
        private Telerik.WinControls.UI.RadLabel radLabelPermissionStartDate;
        private Telerik.WinControls.UI.RadDateTimePicker radDateTimePickerPermissionStartDate;
        private Telerik.WinControls.UI.RadButton radButtonSave;
        private Telerik.WinControls.UI.RadGridView radGridPermissionRecord;
        private System.Windows.Forms.LinkLabel linkLabelFileOperations;
    }
}
