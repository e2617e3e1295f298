namespace KVKK.Forms
{
    partial class AnonymizationUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnonymizationUserControl));
            this.radButtonMakeAnonymous = new Telerik.WinControls.UI.RadButton();
            this.radButtonListPermissionRecords = new Telerik.WinControls.UI.RadButton();
            this.radGridPermissionRecord = new Telerik.WinControls.UI.RadGridView();
            this.radLabelPermissionCancelDate = new Telerik.WinControls.UI.RadLabel();
            this.radDateTimePickerPermissionCancelDateRangeBegin = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radLabelPermissionEndDate = new Telerik.WinControls.UI.RadLabel();
            this.radDateTimePickerPermissionEndDateRangeBegin = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radLabelIsAnonymous = new Telerik.WinControls.UI.RadLabel();
            this.radDropDownListIsAnonymous = new Telerik.WinControls.UI.RadDropDownList();
            this.radDateTimePickerPermissionEndDateRangeEnd = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radDateTimePickerPermissionCancelDateRangeEnd = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radDateTimePickerAnonymousDateRangeEnd = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radLabelAnonymousDate = new Telerik.WinControls.UI.RadLabel();
            this.radDateTimePickerAnonymousDateRangeBegin = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radDropDownListFirm = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabelFirm = new Telerik.WinControls.UI.RadLabel();
            this.radDropDownListCompany = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabelCompany = new Telerik.WinControls.UI.RadLabel();
            this.radLabelNameSurname = new Telerik.WinControls.UI.RadLabel();
            this.radDateTimePickerJobQuitDateRangeEnd = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radLabelJobQuitDate = new Telerik.WinControls.UI.RadLabel();
            this.radDateTimePickerJobQuitDateRangeBegin = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radButtonEmployeeLookup = new Telerik.WinControls.UI.RadButton();
            this.radLabelSelectedEmployee = new Telerik.WinControls.UI.RadLabel();
            this.radLabelValidationMessage = new Telerik.WinControls.UI.RadLabel();
            this.radButtonSendToExcel = new Telerik.WinControls.UI.RadButton();
            this.radButtonClearFilter = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonMakeAnonymous)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonListPermissionRecords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridPermissionRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridPermissionRecord.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPermissionCancelDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerPermissionCancelDateRangeBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPermissionEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerPermissionEndDateRangeBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelIsAnonymous)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListIsAnonymous)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerPermissionEndDateRangeEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerPermissionCancelDateRangeEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerAnonymousDateRangeEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelAnonymousDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerAnonymousDateRangeBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListFirm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelFirm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelNameSurname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerJobQuitDateRangeEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelJobQuitDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerJobQuitDateRangeBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonEmployeeLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSelectedEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelValidationMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonSendToExcel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonClearFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // radButtonMakeAnonymous
            // 
            this.radButtonMakeAnonymous.Location = new System.Drawing.Point(170, 279);
            this.radButtonMakeAnonymous.Name = "radButtonMakeAnonymous";
            this.radButtonMakeAnonymous.Size = new System.Drawing.Size(152, 24);
            this.radButtonMakeAnonymous.TabIndex = 6;
            this.radButtonMakeAnonymous.Text = "Seçili Kayıtları Anonimleştir";
            this.radButtonMakeAnonymous.Click += new System.EventHandler(this.radButtonMakeAnonymous_ClickAsync);
            // 
            // radButtonListPermissionRecords
            // 
            this.radButtonListPermissionRecords.Location = new System.Drawing.Point(38, 279);
            this.radButtonListPermissionRecords.Name = "radButtonListPermissionRecords";
            this.radButtonListPermissionRecords.Size = new System.Drawing.Size(110, 24);
            this.radButtonListPermissionRecords.TabIndex = 5;
            this.radButtonListPermissionRecords.Text = "Kayıtları Listele";
            this.radButtonListPermissionRecords.Click += new System.EventHandler(this.radButtonListPermissionRecords_Click);
            // 
            // radGridPermissionRecord
            // 
            this.radGridPermissionRecord.AllowDrop = true;
            this.radGridPermissionRecord.Location = new System.Drawing.Point(38, 320);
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
            this.radGridPermissionRecord.MasterTemplate.Columns.Add(gridViewCheckBoxColumn1);
            this.radGridPermissionRecord.MasterTemplate.EnableFiltering = true;
            this.radGridPermissionRecord.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.radGridPermissionRecord.Name = "radGridPermissionRecord";
            this.radGridPermissionRecord.Size = new System.Drawing.Size(1187, 274);
            this.radGridPermissionRecord.TabIndex = 4;
            // 
            // radLabelPermissionCancelDate
            // 
            this.radLabelPermissionCancelDate.Location = new System.Drawing.Point(38, 80);
            this.radLabelPermissionCancelDate.Name = "radLabelPermissionCancelDate";
            this.radLabelPermissionCancelDate.Size = new System.Drawing.Size(82, 18);
            this.radLabelPermissionCancelDate.TabIndex = 24;
            this.radLabelPermissionCancelDate.Text = "İzin İptal Tarihi ";
            // 
            // radDateTimePickerPermissionCancelDateRangeBegin
            // 
            this.radDateTimePickerPermissionCancelDateRangeBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.radDateTimePickerPermissionCancelDateRangeBegin.Location = new System.Drawing.Point(150, 80);
            this.radDateTimePickerPermissionCancelDateRangeBegin.Name = "radDateTimePickerPermissionCancelDateRangeBegin";
            this.radDateTimePickerPermissionCancelDateRangeBegin.NullText = "Tarih Seçiniz";
            this.radDateTimePickerPermissionCancelDateRangeBegin.Size = new System.Drawing.Size(164, 20);
            this.radDateTimePickerPermissionCancelDateRangeBegin.TabIndex = 22;
            this.radDateTimePickerPermissionCancelDateRangeBegin.TabStop = false;
            this.radDateTimePickerPermissionCancelDateRangeBegin.Value = new System.DateTime(0L);
            // 
            // radLabelPermissionEndDate
            // 
            this.radLabelPermissionEndDate.Location = new System.Drawing.Point(38, 30);
            this.radLabelPermissionEndDate.Name = "radLabelPermissionEndDate";
            this.radLabelPermissionEndDate.Size = new System.Drawing.Size(78, 18);
            this.radLabelPermissionEndDate.TabIndex = 25;
            this.radLabelPermissionEndDate.Text = "İzin Bitiş Tarihi";
            // 
            // radDateTimePickerPermissionEndDateRangeBegin
            // 
            this.radDateTimePickerPermissionEndDateRangeBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.radDateTimePickerPermissionEndDateRangeBegin.Location = new System.Drawing.Point(150, 30);
            this.radDateTimePickerPermissionEndDateRangeBegin.Name = "radDateTimePickerPermissionEndDateRangeBegin";
            this.radDateTimePickerPermissionEndDateRangeBegin.NullText = "Tarih Seçiniz";
            this.radDateTimePickerPermissionEndDateRangeBegin.Size = new System.Drawing.Size(164, 20);
            this.radDateTimePickerPermissionEndDateRangeBegin.TabIndex = 23;
            this.radDateTimePickerPermissionEndDateRangeBegin.TabStop = false;
            this.radDateTimePickerPermissionEndDateRangeBegin.Value = new System.DateTime(0L);
            // 
            // radLabelIsAnonymous
            // 
            this.radLabelIsAnonymous.Location = new System.Drawing.Point(38, 130);
            this.radLabelIsAnonymous.Name = "radLabelIsAnonymous";
            this.radLabelIsAnonymous.Size = new System.Drawing.Size(100, 18);
            this.radLabelIsAnonymous.TabIndex = 25;
            this.radLabelIsAnonymous.Text = "Anonimleşti mi ?  *";
            // 
            // radDropDownListIsAnonymous
            // 
            this.radDropDownListIsAnonymous.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            radListDataItem1.Text = "Hayır";
            radListDataItem2.Text = "Evet";
            this.radDropDownListIsAnonymous.Items.Add(radListDataItem1);
            this.radDropDownListIsAnonymous.Items.Add(radListDataItem2);
            this.radDropDownListIsAnonymous.Location = new System.Drawing.Point(150, 132);
            this.radDropDownListIsAnonymous.Name = "radDropDownListIsAnonymous";
            this.radDropDownListIsAnonymous.Size = new System.Drawing.Size(164, 20);
            this.radDropDownListIsAnonymous.TabIndex = 26;
            this.radDropDownListIsAnonymous.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radDropDownListIsAnonymous_SelectedIndexChanged);
            // 
            // radDateTimePickerPermissionEndDateRangeEnd
            // 
            this.radDateTimePickerPermissionEndDateRangeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.radDateTimePickerPermissionEndDateRangeEnd.Location = new System.Drawing.Point(353, 30);
            this.radDateTimePickerPermissionEndDateRangeEnd.Name = "radDateTimePickerPermissionEndDateRangeEnd";
            this.radDateTimePickerPermissionEndDateRangeEnd.NullText = "Tarih Seçiniz";
            this.radDateTimePickerPermissionEndDateRangeEnd.Size = new System.Drawing.Size(164, 20);
            this.radDateTimePickerPermissionEndDateRangeEnd.TabIndex = 24;
            this.radDateTimePickerPermissionEndDateRangeEnd.TabStop = false;
            this.radDateTimePickerPermissionEndDateRangeEnd.Value = new System.DateTime(0L);
            // 
            // radDateTimePickerPermissionCancelDateRangeEnd
            // 
            this.radDateTimePickerPermissionCancelDateRangeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.radDateTimePickerPermissionCancelDateRangeEnd.Location = new System.Drawing.Point(353, 80);
            this.radDateTimePickerPermissionCancelDateRangeEnd.Name = "radDateTimePickerPermissionCancelDateRangeEnd";
            this.radDateTimePickerPermissionCancelDateRangeEnd.NullText = "Tarih Seçiniz";
            this.radDateTimePickerPermissionCancelDateRangeEnd.Size = new System.Drawing.Size(164, 20);
            this.radDateTimePickerPermissionCancelDateRangeEnd.TabIndex = 23;
            this.radDateTimePickerPermissionCancelDateRangeEnd.TabStop = false;
            this.radDateTimePickerPermissionCancelDateRangeEnd.Value = new System.DateTime(0L);
            // 
            // radDateTimePickerAnonymousDateRangeEnd
            // 
            this.radDateTimePickerAnonymousDateRangeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.radDateTimePickerAnonymousDateRangeEnd.Location = new System.Drawing.Point(353, 180);
            this.radDateTimePickerAnonymousDateRangeEnd.Name = "radDateTimePickerAnonymousDateRangeEnd";
            this.radDateTimePickerAnonymousDateRangeEnd.NullText = "Tarih Seçiniz";
            this.radDateTimePickerAnonymousDateRangeEnd.Size = new System.Drawing.Size(164, 20);
            this.radDateTimePickerAnonymousDateRangeEnd.TabIndex = 26;
            this.radDateTimePickerAnonymousDateRangeEnd.TabStop = false;
            this.radDateTimePickerAnonymousDateRangeEnd.Value = new System.DateTime(0L);
            // 
            // radLabelAnonymousDate
            // 
            this.radLabelAnonymousDate.Location = new System.Drawing.Point(38, 180);
            this.radLabelAnonymousDate.Name = "radLabelAnonymousDate";
            this.radLabelAnonymousDate.Size = new System.Drawing.Size(108, 18);
            this.radLabelAnonymousDate.TabIndex = 27;
            this.radLabelAnonymousDate.Text = "Anonimleşme Tarihi ";
            // 
            // radDateTimePickerAnonymousDateRangeBegin
            // 
            this.radDateTimePickerAnonymousDateRangeBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.radDateTimePickerAnonymousDateRangeBegin.Location = new System.Drawing.Point(150, 180);
            this.radDateTimePickerAnonymousDateRangeBegin.Name = "radDateTimePickerAnonymousDateRangeBegin";
            this.radDateTimePickerAnonymousDateRangeBegin.NullText = "Tarih Seçiniz";
            this.radDateTimePickerAnonymousDateRangeBegin.Size = new System.Drawing.Size(164, 20);
            this.radDateTimePickerAnonymousDateRangeBegin.TabIndex = 25;
            this.radDateTimePickerAnonymousDateRangeBegin.TabStop = false;
            this.radDateTimePickerAnonymousDateRangeBegin.Value = new System.DateTime(0L);
            // 
            // radDropDownListFirm
            // 
            this.radDropDownListFirm.Location = new System.Drawing.Point(731, 32);
            this.radDropDownListFirm.Name = "radDropDownListFirm";
            this.radDropDownListFirm.Size = new System.Drawing.Size(252, 20);
            this.radDropDownListFirm.TabIndex = 29;
            this.radDropDownListFirm.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radDropDownListFirm_SelectedIndexChanged);
            // 
            // radLabelFirm
            // 
            this.radLabelFirm.Location = new System.Drawing.Point(619, 30);
            this.radLabelFirm.Name = "radLabelFirm";
            this.radLabelFirm.Size = new System.Drawing.Size(80, 18);
            this.radLabelFirm.TabIndex = 28;
            this.radLabelFirm.Text = "Kurum/İşletme";
            // 
            // radDropDownListCompany
            // 
            this.radDropDownListCompany.Location = new System.Drawing.Point(731, 84);
            this.radDropDownListCompany.Name = "radDropDownListCompany";
            this.radDropDownListCompany.Size = new System.Drawing.Size(252, 20);
            this.radDropDownListCompany.TabIndex = 31;
            // 
            // radLabelCompany
            // 
            this.radLabelCompany.Location = new System.Drawing.Point(619, 82);
            this.radLabelCompany.Name = "radLabelCompany";
            this.radLabelCompany.Size = new System.Drawing.Size(32, 18);
            this.radLabelCompany.TabIndex = 30;
            this.radLabelCompany.Text = "İşyeri";
            // 
            // radLabelNameSurname
            // 
            this.radLabelNameSurname.Location = new System.Drawing.Point(619, 134);
            this.radLabelNameSurname.Name = "radLabelNameSurname";
            this.radLabelNameSurname.Size = new System.Drawing.Size(59, 18);
            this.radLabelNameSurname.TabIndex = 32;
            this.radLabelNameSurname.Text = "Adı Soyadı";
            // 
            // radDateTimePickerJobQuitDateRangeEnd
            // 
            this.radDateTimePickerJobQuitDateRangeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.radDateTimePickerJobQuitDateRangeEnd.Location = new System.Drawing.Point(934, 182);
            this.radDateTimePickerJobQuitDateRangeEnd.Name = "radDateTimePickerJobQuitDateRangeEnd";
            this.radDateTimePickerJobQuitDateRangeEnd.NullText = "Tarih Seçiniz";
            this.radDateTimePickerJobQuitDateRangeEnd.Size = new System.Drawing.Size(164, 20);
            this.radDateTimePickerJobQuitDateRangeEnd.TabIndex = 26;
            this.radDateTimePickerJobQuitDateRangeEnd.TabStop = false;
            this.radDateTimePickerJobQuitDateRangeEnd.Value = new System.DateTime(0L);
            // 
            // radLabelJobQuitDate
            // 
            this.radLabelJobQuitDate.Location = new System.Drawing.Point(619, 182);
            this.radLabelJobQuitDate.Name = "radLabelJobQuitDate";
            this.radLabelJobQuitDate.Size = new System.Drawing.Size(87, 18);
            this.radLabelJobQuitDate.TabIndex = 27;
            this.radLabelJobQuitDate.Text = "İşten Çıkış Tarihi";
            // 
            // radDateTimePickerJobQuitDateRangeBegin
            // 
            this.radDateTimePickerJobQuitDateRangeBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.radDateTimePickerJobQuitDateRangeBegin.Location = new System.Drawing.Point(731, 182);
            this.radDateTimePickerJobQuitDateRangeBegin.Name = "radDateTimePickerJobQuitDateRangeBegin";
            this.radDateTimePickerJobQuitDateRangeBegin.NullText = "Tarih Seçiniz";
            this.radDateTimePickerJobQuitDateRangeBegin.Size = new System.Drawing.Size(164, 20);
            this.radDateTimePickerJobQuitDateRangeBegin.TabIndex = 25;
            this.radDateTimePickerJobQuitDateRangeBegin.TabStop = false;
            this.radDateTimePickerJobQuitDateRangeBegin.Value = new System.DateTime(0L);
            // 
            // radButtonEmployeeLookup
            // 
            this.radButtonEmployeeLookup.Image = ((System.Drawing.Image)(resources.GetObject("radButtonEmployeeLookup.Image")));
            this.radButtonEmployeeLookup.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonEmployeeLookup.Location = new System.Drawing.Point(731, 129);
            this.radButtonEmployeeLookup.Name = "radButtonEmployeeLookup";
            this.radButtonEmployeeLookup.Size = new System.Drawing.Size(23, 24);
            this.radButtonEmployeeLookup.TabIndex = 34;
            this.radButtonEmployeeLookup.Click += new System.EventHandler(this.radButtonEmployeeLookup_Click);
            // 
            // radLabelSelectedEmployee
            // 
            this.radLabelSelectedEmployee.Location = new System.Drawing.Point(764, 132);
            this.radLabelSelectedEmployee.Name = "radLabelSelectedEmployee";
            this.radLabelSelectedEmployee.Size = new System.Drawing.Size(48, 18);
            this.radLabelSelectedEmployee.TabIndex = 33;
            this.radLabelSelectedEmployee.Text = "Seçiniz...";
            // 
            // radLabelValidationMessage
            // 
            this.radLabelValidationMessage.ForeColor = System.Drawing.Color.Red;
            this.radLabelValidationMessage.Location = new System.Drawing.Point(38, 230);
            this.radLabelValidationMessage.Name = "radLabelValidationMessage";
            this.radLabelValidationMessage.Size = new System.Drawing.Size(2, 2);
            this.radLabelValidationMessage.TabIndex = 28;
            // 
            // radButtonSendToExcel
            // 
            this.radButtonSendToExcel.Image = global::KVKK.Properties.Resources.Excel_icon;
            this.radButtonSendToExcel.Location = new System.Drawing.Point(982, 279);
            this.radButtonSendToExcel.Name = "radButtonSendToExcel";
            this.radButtonSendToExcel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.radButtonSendToExcel.Size = new System.Drawing.Size(116, 24);
            this.radButtonSendToExcel.TabIndex = 43;
            this.radButtonSendToExcel.Text = "Excel\'e Gönder";
            this.radButtonSendToExcel.Click += new System.EventHandler(this.radButtonSendToExcel_Click);
            // 
            // radButtonClearFilter
            // 
            this.radButtonClearFilter.Location = new System.Drawing.Point(344, 279);
            this.radButtonClearFilter.Name = "radButtonClearFilter";
            this.radButtonClearFilter.Size = new System.Drawing.Size(158, 24);
            this.radButtonClearFilter.TabIndex = 44;
            this.radButtonClearFilter.Text = "Filtreleri Temizle";
            this.radButtonClearFilter.Click += new System.EventHandler(this.radButtonClearFilter_Click);
            // 
            // AnonymizationUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radButtonClearFilter);
            this.Controls.Add(this.radButtonSendToExcel);
            this.Controls.Add(this.radLabelValidationMessage);
            this.Controls.Add(this.radButtonEmployeeLookup);
            this.Controls.Add(this.radLabelSelectedEmployee);
            this.Controls.Add(this.radDateTimePickerJobQuitDateRangeEnd);
            this.Controls.Add(this.radLabelJobQuitDate);
            this.Controls.Add(this.radDateTimePickerJobQuitDateRangeBegin);
            this.Controls.Add(this.radLabelNameSurname);
            this.Controls.Add(this.radDropDownListCompany);
            this.Controls.Add(this.radLabelCompany);
            this.Controls.Add(this.radDropDownListFirm);
            this.Controls.Add(this.radLabelFirm);
            this.Controls.Add(this.radDateTimePickerAnonymousDateRangeEnd);
            this.Controls.Add(this.radDateTimePickerPermissionCancelDateRangeEnd);
            this.Controls.Add(this.radLabelAnonymousDate);
            this.Controls.Add(this.radDateTimePickerAnonymousDateRangeBegin);
            this.Controls.Add(this.radDateTimePickerPermissionEndDateRangeEnd);
            this.Controls.Add(this.radDropDownListIsAnonymous);
            this.Controls.Add(this.radLabelIsAnonymous);
            this.Controls.Add(this.radLabelPermissionCancelDate);
            this.Controls.Add(this.radDateTimePickerPermissionCancelDateRangeBegin);
            this.Controls.Add(this.radLabelPermissionEndDate);
            this.Controls.Add(this.radDateTimePickerPermissionEndDateRangeBegin);
            this.Controls.Add(this.radButtonMakeAnonymous);
            this.Controls.Add(this.radButtonListPermissionRecords);
            this.Controls.Add(this.radGridPermissionRecord);
            this.Name = "AnonymizationUserControl";
            this.Size = new System.Drawing.Size(1258, 631);
            this.Load += new System.EventHandler(this.AnonymousUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radButtonMakeAnonymous)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonListPermissionRecords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridPermissionRecord.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridPermissionRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPermissionCancelDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerPermissionCancelDateRangeBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelPermissionEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerPermissionEndDateRangeBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelIsAnonymous)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListIsAnonymous)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerPermissionEndDateRangeEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerPermissionCancelDateRangeEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerAnonymousDateRangeEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelAnonymousDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerAnonymousDateRangeBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListFirm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelFirm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelNameSurname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerJobQuitDateRangeEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelJobQuitDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerJobQuitDateRangeBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonEmployeeLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelSelectedEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelValidationMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonSendToExcel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonClearFilter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.WinControls.UI.RadButton radButtonMakeAnonymous;
        private Telerik.WinControls.UI.RadButton radButtonListPermissionRecords;
        private Telerik.WinControls.UI.RadGridView radGridPermissionRecord;
        private Telerik.WinControls.UI.RadLabel radLabelPermissionCancelDate;
        private Telerik.WinControls.UI.RadDateTimePicker radDateTimePickerPermissionCancelDateRangeBegin;
        private Telerik.WinControls.UI.RadLabel radLabelPermissionEndDate;
        private Telerik.WinControls.UI.RadDateTimePicker radDateTimePickerPermissionEndDateRangeBegin;
        private Telerik.WinControls.UI.RadLabel radLabelIsAnonymous;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListIsAnonymous;
        private Telerik.WinControls.UI.RadDateTimePicker radDateTimePickerPermissionEndDateRangeEnd;
        private Telerik.WinControls.UI.RadDateTimePicker radDateTimePickerPermissionCancelDateRangeEnd;
        private Telerik.WinControls.UI.RadDateTimePicker radDateTimePickerAnonymousDateRangeEnd;
        private Telerik.WinControls.UI.RadLabel radLabelAnonymousDate;
        private Telerik.WinControls.UI.RadDateTimePicker radDateTimePickerAnonymousDateRangeBegin;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListFirm;
        private Telerik.WinControls.UI.RadLabel radLabelFirm;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListCompany;
        private Telerik.WinControls.UI.RadLabel radLabelCompany;
        private Telerik.WinControls.UI.RadLabel radLabelNameSurname;
        private Telerik.WinControls.UI.RadDateTimePicker radDateTimePickerJobQuitDateRangeEnd;
        private Telerik.WinControls.UI.RadLabel radLabelJobQuitDate;
        private Telerik.WinControls.UI.RadDateTimePicker radDateTimePickerJobQuitDateRangeBegin;
        private Telerik.WinControls.UI.RadButton radButtonEmployeeLookup;
        private Telerik.WinControls.UI.RadLabel radLabelSelectedEmployee;
        private Telerik.WinControls.UI.RadLabel radLabelValidationMessage;
        private Telerik.WinControls.UI.RadButton radButtonSendToExcel;
        private Telerik.WinControls.UI.RadButton radButtonClearFilter;
    }
}
