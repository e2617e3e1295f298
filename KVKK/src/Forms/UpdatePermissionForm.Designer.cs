namespace KVKK.Forms
{
    partial class UpdatePermissionForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdatePermissionForm));
            this.radTextBoxDescription = new Telerik.WinControls.UI.RadTextBox();
            this.radLabelDescription = new Telerik.WinControls.UI.RadLabel();
            this.radLabelPermissionCancelDate = new Telerik.WinControls.UI.RadLabel();
            this.radDateTimePickerPermissionCancelDate = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radLabelPermissionEndDate = new Telerik.WinControls.UI.RadLabel();
            this.radLabelEmployeeNameSurname = new Telerik.WinControls.UI.RadLabel();
            this.radDateTimePickerPermissionEndDate = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radLabelNameSurname = new Telerik.WinControls.UI.RadLabel();
            this.radLabelPermissionStartDate = new Telerik.WinControls.UI.RadLabel();
            this.radDateTimePickerPermissionStartDate = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radButtonSave = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPermissionCancelDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerPermissionCancelDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPermissionEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelEmployeeNameSurname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerPermissionEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelNameSurname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPermissionStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerPermissionStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radTextBoxDescription
            // 
            this.radTextBoxDescription.Location = new System.Drawing.Point(54, 198);
            this.radTextBoxDescription.Multiline = true;
            this.radTextBoxDescription.Name = "radTextBoxDescription";
            this.radTextBoxDescription.RootElement.StretchVertically = true;
            this.radTextBoxDescription.Size = new System.Drawing.Size(315, 122);
            this.radTextBoxDescription.TabIndex = 32;
            // 
            // radLabelDescription
            // 
            this.radLabelDescription.Location = new System.Drawing.Point(54, 174);
            this.radLabelDescription.Name = "radLabelDescription";
            this.radLabelDescription.Size = new System.Drawing.Size(57, 18);
            this.radLabelDescription.TabIndex = 31;
            this.radLabelDescription.Text = "Açıklama :";
            // 
            // radLabelPermissionCancelDate
            // 
            this.radLabelPermissionCancelDate.Location = new System.Drawing.Point(54, 136);
            this.radLabelPermissionCancelDate.Name = "radLabelPermissionCancelDate";
            this.radLabelPermissionCancelDate.Size = new System.Drawing.Size(88, 18);
            this.radLabelPermissionCancelDate.TabIndex = 28;
            this.radLabelPermissionCancelDate.Text = "İzin İptal Tarihi : ";
            // 
            // radDateTimePickerPermissionCancelDate
            // 
            this.radDateTimePickerPermissionCancelDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.radDateTimePickerPermissionCancelDate.Location = new System.Drawing.Point(205, 134);
            this.radDateTimePickerPermissionCancelDate.Name = "radDateTimePickerPermissionCancelDate";
            this.radDateTimePickerPermissionCancelDate.NullText = "Tarih Seçiniz";
            this.radDateTimePickerPermissionCancelDate.Size = new System.Drawing.Size(164, 20);
            this.radDateTimePickerPermissionCancelDate.TabIndex = 25;
            this.radDateTimePickerPermissionCancelDate.TabStop = false;
            this.radDateTimePickerPermissionCancelDate.Value = new System.DateTime(((long)(0)));
            // 
            // radLabelPermissionEndDate
            // 
            this.radLabelPermissionEndDate.Location = new System.Drawing.Point(54, 96);
            this.radLabelPermissionEndDate.Name = "radLabelPermissionEndDate";
            this.radLabelPermissionEndDate.Size = new System.Drawing.Size(87, 18);
            this.radLabelPermissionEndDate.TabIndex = 29;
            this.radLabelPermissionEndDate.Text = "İzin Bitiş Tarihi : ";
            // 
            // radLabelEmployeeNameSurname
            // 
            this.radLabelEmployeeNameSurname.Location = new System.Drawing.Point(205, 24);
            this.radLabelEmployeeNameSurname.Name = "radLabelEmployeeNameSurname";
            this.radLabelEmployeeNameSurname.Size = new System.Drawing.Size(2, 2);
            this.radLabelEmployeeNameSurname.TabIndex = 30;
            // 
            // radDateTimePickerPermissionEndDate
            // 
            this.radDateTimePickerPermissionEndDate.Enabled = false;
            this.radDateTimePickerPermissionEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.radDateTimePickerPermissionEndDate.Location = new System.Drawing.Point(205, 94);
            this.radDateTimePickerPermissionEndDate.Name = "radDateTimePickerPermissionEndDate";
            this.radDateTimePickerPermissionEndDate.NullText = "Tarih Seçiniz";
            this.radDateTimePickerPermissionEndDate.Size = new System.Drawing.Size(164, 20);
            this.radDateTimePickerPermissionEndDate.TabIndex = 26;
            this.radDateTimePickerPermissionEndDate.TabStop = false;
            this.radDateTimePickerPermissionEndDate.Value = new System.DateTime(((long)(0)));
            // 
            // radLabelNameSurname
            // 
            this.radLabelNameSurname.Location = new System.Drawing.Point(54, 24);
            this.radLabelNameSurname.Name = "radLabelNameSurname";
            this.radLabelNameSurname.Size = new System.Drawing.Size(65, 18);
            this.radLabelNameSurname.TabIndex = 27;
            this.radLabelNameSurname.Text = "Adı Soyadı :";
            // 
            // radLabelPermissionStartDate
            // 
            this.radLabelPermissionStartDate.Location = new System.Drawing.Point(54, 57);
            this.radLabelPermissionStartDate.Name = "radLabelPermissionStartDate";
            this.radLabelPermissionStartDate.Size = new System.Drawing.Size(120, 18);
            this.radLabelPermissionStartDate.TabIndex = 24;
            this.radLabelPermissionStartDate.Text = "İzin Başlangıç Tarihi :  *";
            // 
            // radDateTimePickerPermissionStartDate
            // 
            this.radDateTimePickerPermissionStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.radDateTimePickerPermissionStartDate.Location = new System.Drawing.Point(205, 55);
            this.radDateTimePickerPermissionStartDate.Name = "radDateTimePickerPermissionStartDate";
            this.radDateTimePickerPermissionStartDate.NullText = "Tarih Seçiniz";
            this.radDateTimePickerPermissionStartDate.Size = new System.Drawing.Size(164, 20);
            this.radDateTimePickerPermissionStartDate.TabIndex = 23;
            this.radDateTimePickerPermissionStartDate.TabStop = false;
            this.radDateTimePickerPermissionStartDate.Value = new System.DateTime(((long)(0)));
            // 
            // radButtonSave
            // 
            this.radButtonSave.Location = new System.Drawing.Point(215, 341);
            this.radButtonSave.Name = "radButtonSave";
            this.radButtonSave.Size = new System.Drawing.Size(154, 33);
            this.radButtonSave.TabIndex = 33;
            this.radButtonSave.Text = "Kaydet";
            this.radButtonSave.Click += new System.EventHandler(this.radButtonSave_Click);
            // 
            // UpdatePermissionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 386);
            this.Controls.Add(this.radButtonSave);
            this.Controls.Add(this.radTextBoxDescription);
            this.Controls.Add(this.radLabelDescription);
            this.Controls.Add(this.radLabelPermissionCancelDate);
            this.Controls.Add(this.radDateTimePickerPermissionCancelDate);
            this.Controls.Add(this.radLabelPermissionEndDate);
            this.Controls.Add(this.radLabelEmployeeNameSurname);
            this.Controls.Add(this.radDateTimePickerPermissionEndDate);
            this.Controls.Add(this.radLabelNameSurname);
            this.Controls.Add(this.radLabelPermissionStartDate);
            this.Controls.Add(this.radDateTimePickerPermissionStartDate);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UpdatePermissionForm";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Kişisel Veri İzin Kayıtları";
            this.Load += new System.EventHandler(this.UpdatePermissionForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPermissionCancelDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerPermissionCancelDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPermissionEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelEmployeeNameSurname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerPermissionEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelNameSurname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPermissionStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerPermissionStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Telerik.WinControls.UI.RadTextBox radTextBoxDescription;
        private Telerik.WinControls.UI.RadLabel radLabelDescription;
        private Telerik.WinControls.UI.RadLabel radLabelPermissionCancelDate;
        private Telerik.WinControls.UI.RadDateTimePicker radDateTimePickerPermissionCancelDate;
        private Telerik.WinControls.UI.RadLabel radLabelPermissionEndDate;
        private Telerik.WinControls.UI.RadLabel radLabelEmployeeNameSurname;
        private Telerik.WinControls.UI.RadDateTimePicker radDateTimePickerPermissionEndDate;
        private Telerik.WinControls.UI.RadLabel radLabelNameSurname;
        private Telerik.WinControls.UI.RadLabel radLabelPermissionStartDate;
        private Telerik.WinControls.UI.RadDateTimePicker radDateTimePickerPermissionStartDate;
        private Telerik.WinControls.UI.RadButton radButtonSave;
    }
}
