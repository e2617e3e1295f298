namespace EReceteImzala
{
    partial class EPrescription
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EPrescription));
            this.tab = new System.Windows.Forms.TabControl();
            this.tabNotSendingPrescriptions = new System.Windows.Forms.TabPage();
            this.dtNotEndDate = new CustomDateTimePicker();
            this.dtNotBeginDate = new CustomDateTimePicker();
            this.btnNotUpdateResult = new System.Windows.Forms.Button();
            this.btnNotSendAll = new System.Windows.Forms.Button();
            this.btnNotSendSelected = new System.Windows.Forms.Button();
            this.btnNotList = new System.Windows.Forms.Button();
            this.gridNotSendingPrescriptions = new System.Windows.Forms.DataGridView();
            this.lblNotEndDate = new System.Windows.Forms.Label();
            this.lblNotBeginDate = new System.Windows.Forms.Label();
            this.lblNotResult = new System.Windows.Forms.Label();
            this.lblNotStatus = new System.Windows.Forms.Label();
            this.cbNotResult = new System.Windows.Forms.ComboBox();
            this.cbNotStatus = new System.Windows.Forms.ComboBox();
            this.tabSendingPrescriptions = new System.Windows.Forms.TabPage();
            this.btnPrintSelected = new System.Windows.Forms.Button();
            this.dtEndDate = new CustomDateTimePicker();
            this.dtBeginDate = new CustomDateTimePicker();
            this.btnUpdateResult = new System.Windows.Forms.Button();
            this.btnSendSelectedCancel = new System.Windows.Forms.Button();
            this.btnList = new System.Windows.Forms.Button();
            this.gridSendingPrescriptions = new System.Windows.Forms.DataGridView();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblBeginDate = new System.Windows.Forms.Label();
            this.lblResult = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cbResult = new System.Windows.Forms.ComboBox();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.pbLogo1 = new System.Windows.Forms.PictureBox();
            this.pnlForm = new System.Windows.Forms.Panel();
            this.lblWait = new System.Windows.Forms.Label();
            this.btnExit2 = new System.Windows.Forms.Button();
            this.tab.SuspendLayout();
            this.tabNotSendingPrescriptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridNotSendingPrescriptions)).BeginInit();
            this.tabSendingPrescriptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSendingPrescriptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo1)).BeginInit();
            this.pnlForm.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab
            // 
            this.tab.Controls.Add(this.tabNotSendingPrescriptions);
            this.tab.Controls.Add(this.tabSendingPrescriptions);
            this.tab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tab.Location = new System.Drawing.Point(19, 74);
            this.tab.Margin = new System.Windows.Forms.Padding(2);
            this.tab.Multiline = true;
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(1030, 676);
            this.tab.TabIndex = 0;
            this.tab.Tag = "";
            // 
            // tabNotSendingPrescriptions
            // 
            this.tabNotSendingPrescriptions.Controls.Add(this.dtNotEndDate);
            this.tabNotSendingPrescriptions.Controls.Add(this.dtNotBeginDate);
            this.tabNotSendingPrescriptions.Controls.Add(this.btnNotUpdateResult);
            this.tabNotSendingPrescriptions.Controls.Add(this.btnNotSendAll);
            this.tabNotSendingPrescriptions.Controls.Add(this.btnNotSendSelected);
            this.tabNotSendingPrescriptions.Controls.Add(this.btnNotList);
            this.tabNotSendingPrescriptions.Controls.Add(this.gridNotSendingPrescriptions);
            this.tabNotSendingPrescriptions.Controls.Add(this.lblNotEndDate);
            this.tabNotSendingPrescriptions.Controls.Add(this.lblNotBeginDate);
            this.tabNotSendingPrescriptions.Controls.Add(this.lblNotResult);
            this.tabNotSendingPrescriptions.Controls.Add(this.lblNotStatus);
            this.tabNotSendingPrescriptions.Controls.Add(this.cbNotResult);
            this.tabNotSendingPrescriptions.Controls.Add(this.cbNotStatus);
            this.tabNotSendingPrescriptions.Location = new System.Drawing.Point(4, 22);
            this.tabNotSendingPrescriptions.Margin = new System.Windows.Forms.Padding(2);
            this.tabNotSendingPrescriptions.Name = "tabNotSendingPrescriptions";
            this.tabNotSendingPrescriptions.Padding = new System.Windows.Forms.Padding(2);
            this.tabNotSendingPrescriptions.Size = new System.Drawing.Size(1022, 650);
            this.tabNotSendingPrescriptions.TabIndex = 1;
            this.tabNotSendingPrescriptions.Text = "Gönderilmemiş Reçeteler";
            this.tabNotSendingPrescriptions.UseVisualStyleBackColor = true;
            // 
            // dtNotEndDate
            // 
            this.dtNotEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtNotEndDate.Location = new System.Drawing.Point(152, 70);
            this.dtNotEndDate.Name = "dtNotEndDate";
            this.dtNotEndDate.Size = new System.Drawing.Size(99, 20);
            this.dtNotEndDate.TabIndex = 2;
            // 
            // dtNotBeginDate
            // 
            this.dtNotBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtNotBeginDate.Location = new System.Drawing.Point(152, 30);
            this.dtNotBeginDate.Name = "dtNotBeginDate";
            this.dtNotBeginDate.Size = new System.Drawing.Size(99, 20);
            this.dtNotBeginDate.TabIndex = 0;
            // 
            // btnNotUpdateResult
            // 
            this.btnNotUpdateResult.Location = new System.Drawing.Point(553, 113);
            this.btnNotUpdateResult.Margin = new System.Windows.Forms.Padding(2);
            this.btnNotUpdateResult.Name = "btnNotUpdateResult";
            this.btnNotUpdateResult.Size = new System.Drawing.Size(105, 22);
            this.btnNotUpdateResult.TabIndex = 13;
            this.btnNotUpdateResult.Text = "Sonuçları Güncelle";
            this.btnNotUpdateResult.UseVisualStyleBackColor = true;
            this.btnNotUpdateResult.Click += new System.EventHandler(this.btnNotUpdateResult_Click);
            // 
            // btnNotSendAll
            // 
            this.btnNotSendAll.Location = new System.Drawing.Point(836, 113);
            this.btnNotSendAll.Margin = new System.Windows.Forms.Padding(2);
            this.btnNotSendAll.Name = "btnNotSendAll";
            this.btnNotSendAll.Size = new System.Drawing.Size(125, 22);
            this.btnNotSendAll.TabIndex = 12;
            this.btnNotSendAll.Text = "Tüm Reçeteleri Gönder";
            this.btnNotSendAll.UseVisualStyleBackColor = true;
            this.btnNotSendAll.Click += new System.EventHandler(this.btnNotSendAll_Click);
            // 
            // btnNotSendSelected
            // 
            this.btnNotSendSelected.Location = new System.Drawing.Point(677, 113);
            this.btnNotSendSelected.Margin = new System.Windows.Forms.Padding(2);
            this.btnNotSendSelected.Name = "btnNotSendSelected";
            this.btnNotSendSelected.Size = new System.Drawing.Size(140, 22);
            this.btnNotSendSelected.TabIndex = 11;
            this.btnNotSendSelected.Text = "Seçilen Reçeteleri Gönder";
            this.btnNotSendSelected.UseVisualStyleBackColor = true;
            this.btnNotSendSelected.Click += new System.EventHandler(this.btnNotSendSelected_Click);
            // 
            // btnNotList
            // 
            this.btnNotList.Location = new System.Drawing.Point(347, 113);
            this.btnNotList.Margin = new System.Windows.Forms.Padding(2);
            this.btnNotList.Name = "btnNotList";
            this.btnNotList.Size = new System.Drawing.Size(99, 22);
            this.btnNotList.TabIndex = 10;
            this.btnNotList.Text = "Reçeteleri Listele";
            this.btnNotList.UseVisualStyleBackColor = true;
            this.btnNotList.Click += new System.EventHandler(this.btnNotList_Click);
            // 
            // gridNotSendingPrescriptions
            // 
            this.gridNotSendingPrescriptions.AllowUserToAddRows = false;
            this.gridNotSendingPrescriptions.AllowUserToDeleteRows = false;
            this.gridNotSendingPrescriptions.AllowUserToResizeColumns = false;
            this.gridNotSendingPrescriptions.AllowUserToResizeRows = false;
            this.gridNotSendingPrescriptions.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.gridNotSendingPrescriptions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridNotSendingPrescriptions.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridNotSendingPrescriptions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridNotSendingPrescriptions.Location = new System.Drawing.Point(63, 150);
            this.gridNotSendingPrescriptions.Margin = new System.Windows.Forms.Padding(2);
            this.gridNotSendingPrescriptions.Name = "gridNotSendingPrescriptions";
            this.gridNotSendingPrescriptions.RowHeadersVisible = false;
            this.gridNotSendingPrescriptions.RowTemplate.Height = 24;
            this.gridNotSendingPrescriptions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridNotSendingPrescriptions.Size = new System.Drawing.Size(901, 470);
            this.gridNotSendingPrescriptions.TabIndex = 9;
            this.gridNotSendingPrescriptions.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridNotSendingPrescriptions_CellBeginEdit);
            this.gridNotSendingPrescriptions.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gridNotSendingPrescriptions_DataBindingComplete);
            // 
            // lblNotEndDate
            // 
            this.lblNotEndDate.AutoSize = true;
            this.lblNotEndDate.Location = new System.Drawing.Point(86, 73);
            this.lblNotEndDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNotEndDate.Name = "lblNotEndDate";
            this.lblNotEndDate.Size = new System.Drawing.Size(61, 13);
            this.lblNotEndDate.TabIndex = 7;
            this.lblNotEndDate.Text = "Bitiş Tarihi :";
            // 
            // lblNotBeginDate
            // 
            this.lblNotBeginDate.AutoSize = true;
            this.lblNotBeginDate.Location = new System.Drawing.Point(59, 32);
            this.lblNotBeginDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNotBeginDate.Name = "lblNotBeginDate";
            this.lblNotBeginDate.Size = new System.Drawing.Size(88, 13);
            this.lblNotBeginDate.TabIndex = 6;
            this.lblNotBeginDate.Text = "Başlangıç Tarihi :";
            // 
            // lblNotResult
            // 
            this.lblNotResult.AutoSize = true;
            this.lblNotResult.Location = new System.Drawing.Point(299, 73);
            this.lblNotResult.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNotResult.Name = "lblNotResult";
            this.lblNotResult.Size = new System.Drawing.Size(44, 13);
            this.lblNotResult.TabIndex = 5;
            this.lblNotResult.Text = "Sonuç :";
            // 
            // lblNotStatus
            // 
            this.lblNotStatus.AutoSize = true;
            this.lblNotStatus.Location = new System.Drawing.Point(293, 32);
            this.lblNotStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNotStatus.Name = "lblNotStatus";
            this.lblNotStatus.Size = new System.Drawing.Size(50, 13);
            this.lblNotStatus.TabIndex = 4;
            this.lblNotStatus.Text = "Durumu :";
            // 
            // cbNotResult
            // 
            this.cbNotResult.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNotResult.FormattingEnabled = true;
            this.cbNotResult.Location = new System.Drawing.Point(347, 70);
            this.cbNotResult.Margin = new System.Windows.Forms.Padding(2);
            this.cbNotResult.Name = "cbNotResult";
            this.cbNotResult.Size = new System.Drawing.Size(99, 21);
            this.cbNotResult.TabIndex = 3;
            this.cbNotResult.SelectedIndexChanged += new System.EventHandler(this.cbNotResult_SelectedIndexChanged);
            // 
            // cbNotStatus
            // 
            this.cbNotStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNotStatus.FormattingEnabled = true;
            this.cbNotStatus.Location = new System.Drawing.Point(347, 29);
            this.cbNotStatus.Margin = new System.Windows.Forms.Padding(2);
            this.cbNotStatus.Name = "cbNotStatus";
            this.cbNotStatus.Size = new System.Drawing.Size(99, 21);
            this.cbNotStatus.TabIndex = 1;
            this.cbNotStatus.SelectedIndexChanged += new System.EventHandler(this.cbNotStatus_SelectedIndexChanged);
            // 
            // tabSendingPrescriptions
            // 
            this.tabSendingPrescriptions.Controls.Add(this.btnPrintSelected);
            this.tabSendingPrescriptions.Controls.Add(this.dtEndDate);
            this.tabSendingPrescriptions.Controls.Add(this.dtBeginDate);
            this.tabSendingPrescriptions.Controls.Add(this.btnUpdateResult);
            this.tabSendingPrescriptions.Controls.Add(this.btnSendSelectedCancel);
            this.tabSendingPrescriptions.Controls.Add(this.btnList);
            this.tabSendingPrescriptions.Controls.Add(this.gridSendingPrescriptions);
            this.tabSendingPrescriptions.Controls.Add(this.lblEndDate);
            this.tabSendingPrescriptions.Controls.Add(this.lblBeginDate);
            this.tabSendingPrescriptions.Controls.Add(this.lblResult);
            this.tabSendingPrescriptions.Controls.Add(this.lblStatus);
            this.tabSendingPrescriptions.Controls.Add(this.cbResult);
            this.tabSendingPrescriptions.Controls.Add(this.cbStatus);
            this.tabSendingPrescriptions.Location = new System.Drawing.Point(4, 22);
            this.tabSendingPrescriptions.Margin = new System.Windows.Forms.Padding(2);
            this.tabSendingPrescriptions.Name = "tabSendingPrescriptions";
            this.tabSendingPrescriptions.Padding = new System.Windows.Forms.Padding(2);
            this.tabSendingPrescriptions.Size = new System.Drawing.Size(1022, 650);
            this.tabSendingPrescriptions.TabIndex = 0;
            this.tabSendingPrescriptions.Text = "Gönderilmiş Reçeteler";
            this.tabSendingPrescriptions.UseVisualStyleBackColor = true;
            // 
            // btnPrintSelected
            // 
            this.btnPrintSelected.Location = new System.Drawing.Point(848, 113);
            this.btnPrintSelected.Name = "btnPrintSelected";
            this.btnPrintSelected.Size = new System.Drawing.Size(116, 22);
            this.btnPrintSelected.TabIndex = 20;
            this.btnPrintSelected.Text = "Seçilenleri Yazdır";
            this.btnPrintSelected.UseVisualStyleBackColor = true;
            this.btnPrintSelected.Click += new System.EventHandler(this.btnPrintSelected_Click);
            // 
            // dtEndDate
            // 
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEndDate.Location = new System.Drawing.Point(152, 70);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(99, 20);
            this.dtEndDate.TabIndex = 10;
            // 
            // dtBeginDate
            // 
            this.dtBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtBeginDate.Location = new System.Drawing.Point(152, 30);
            this.dtBeginDate.Name = "dtBeginDate";
            this.dtBeginDate.Size = new System.Drawing.Size(99, 20);
            this.dtBeginDate.TabIndex = 8;
            // 
            // btnUpdateResult
            // 
            this.btnUpdateResult.Location = new System.Drawing.Point(560, 113);
            this.btnUpdateResult.Margin = new System.Windows.Forms.Padding(2);
            this.btnUpdateResult.Name = "btnUpdateResult";
            this.btnUpdateResult.Size = new System.Drawing.Size(125, 22);
            this.btnUpdateResult.TabIndex = 19;
            this.btnUpdateResult.Text = "Sonuçları Güncelle";
            this.btnUpdateResult.UseVisualStyleBackColor = true;
            this.btnUpdateResult.Click += new System.EventHandler(this.btnUpdateResult_Click);
            // 
            // btnSendSelectedCancel
            // 
            this.btnSendSelectedCancel.Location = new System.Drawing.Point(704, 113);
            this.btnSendSelectedCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnSendSelectedCancel.Name = "btnSendSelectedCancel";
            this.btnSendSelectedCancel.Size = new System.Drawing.Size(128, 22);
            this.btnSendSelectedCancel.TabIndex = 18;
            this.btnSendSelectedCancel.Text = "Seçilenlere İptal Gönder";
            this.btnSendSelectedCancel.UseVisualStyleBackColor = true;
            this.btnSendSelectedCancel.Click += new System.EventHandler(this.btnSendSelectedCancel_Click);
            // 
            // btnList
            // 
            this.btnList.Location = new System.Drawing.Point(347, 113);
            this.btnList.Margin = new System.Windows.Forms.Padding(2);
            this.btnList.Name = "btnList";
            this.btnList.Size = new System.Drawing.Size(99, 22);
            this.btnList.TabIndex = 17;
            this.btnList.Text = "Reçeteleri Listele";
            this.btnList.UseVisualStyleBackColor = true;
            this.btnList.Click += new System.EventHandler(this.btnList_Click);
            // 
            // gridSendingPrescriptions
            // 
            this.gridSendingPrescriptions.AllowUserToResizeColumns = false;
            this.gridSendingPrescriptions.AllowUserToResizeRows = false;
            this.gridSendingPrescriptions.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.gridSendingPrescriptions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridSendingPrescriptions.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridSendingPrescriptions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSendingPrescriptions.Location = new System.Drawing.Point(63, 150);
            this.gridSendingPrescriptions.Margin = new System.Windows.Forms.Padding(2);
            this.gridSendingPrescriptions.Name = "gridSendingPrescriptions";
            this.gridSendingPrescriptions.RowHeadersVisible = false;
            this.gridSendingPrescriptions.RowTemplate.Height = 24;
            this.gridSendingPrescriptions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridSendingPrescriptions.Size = new System.Drawing.Size(901, 470);
            this.gridSendingPrescriptions.TabIndex = 16;
            this.gridSendingPrescriptions.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridSendingPrescriptions_CellBeginEdit);
            this.gridSendingPrescriptions.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gridSendingPrescriptions_DataBindingComplete);
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Location = new System.Drawing.Point(86, 73);
            this.lblEndDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(61, 13);
            this.lblEndDate.TabIndex = 15;
            this.lblEndDate.Text = "Bitiş Tarihi :";
            // 
            // lblBeginDate
            // 
            this.lblBeginDate.AutoSize = true;
            this.lblBeginDate.Location = new System.Drawing.Point(59, 32);
            this.lblBeginDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBeginDate.Name = "lblBeginDate";
            this.lblBeginDate.Size = new System.Drawing.Size(88, 13);
            this.lblBeginDate.TabIndex = 14;
            this.lblBeginDate.Text = "Başlangıç Tarihi :";
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Location = new System.Drawing.Point(299, 73);
            this.lblResult.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(44, 13);
            this.lblResult.TabIndex = 13;
            this.lblResult.Text = "Sonuç :";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(293, 32);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(50, 13);
            this.lblStatus.TabIndex = 12;
            this.lblStatus.Text = "Durumu :";
            // 
            // cbResult
            // 
            this.cbResult.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResult.FormattingEnabled = true;
            this.cbResult.Location = new System.Drawing.Point(347, 70);
            this.cbResult.Margin = new System.Windows.Forms.Padding(2);
            this.cbResult.Name = "cbResult";
            this.cbResult.Size = new System.Drawing.Size(99, 21);
            this.cbResult.TabIndex = 11;
            this.cbResult.SelectedIndexChanged += new System.EventHandler(this.cbResult_SelectedIndexChanged);
            // 
            // cbStatus
            // 
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Location = new System.Drawing.Point(347, 29);
            this.cbStatus.Margin = new System.Windows.Forms.Padding(2);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(99, 21);
            this.cbStatus.TabIndex = 9;
            this.cbStatus.SelectedIndexChanged += new System.EventHandler(this.cbStatus_SelectedIndexChanged);
            // 
            // pbLogo1
            // 
            this.pbLogo1.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo1.Image")));
            this.pbLogo1.Location = new System.Drawing.Point(23, 6);
            this.pbLogo1.Name = "pbLogo1";
            this.pbLogo1.Size = new System.Drawing.Size(155, 25);
            this.pbLogo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLogo1.TabIndex = 11;
            this.pbLogo1.TabStop = false;
            // 
            // pnlForm
            // 
            this.pnlForm.Controls.Add(this.lblWait);
            this.pnlForm.Controls.Add(this.btnExit2);
            this.pnlForm.Controls.Add(this.tab);
            this.pnlForm.Controls.Add(this.pbLogo1);
            this.pnlForm.Location = new System.Drawing.Point(4, 6);
            this.pnlForm.Name = "pnlForm";
            this.pnlForm.Size = new System.Drawing.Size(1064, 778);
            this.pnlForm.TabIndex = 13;
            // 
            // lblWait
            // 
            this.lblWait.AutoSize = true;
            this.lblWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblWait.ForeColor = System.Drawing.Color.Firebrick;
            this.lblWait.Location = new System.Drawing.Point(774, 6);
            this.lblWait.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(271, 16);
            this.lblWait.TabIndex = 14;
            this.lblWait.Text = "İşlem devam ediyor, lütfen bekleyiniz..";
            this.lblWait.Visible = false;
            // 
            // btnExit2
            // 
            this.btnExit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnExit2.Location = new System.Drawing.Point(978, 753);
            this.btnExit2.Margin = new System.Windows.Forms.Padding(2);
            this.btnExit2.Name = "btnExit2";
            this.btnExit2.Size = new System.Drawing.Size(71, 23);
            this.btnExit2.TabIndex = 13;
            this.btnExit2.Text = "Çıkış";
            this.btnExit2.UseVisualStyleBackColor = true;
            this.btnExit2.Click += new System.EventHandler(this.btnExit2_Click);
            // 
            // EPrescription
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1080, 824);
            this.Controls.Add(this.pnlForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.Name = "EPrescription";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "E-Reçete";
            this.Load += new System.EventHandler(this.EPrescription_Load);
            this.tab.ResumeLayout(false);
            this.tabNotSendingPrescriptions.ResumeLayout(false);
            this.tabNotSendingPrescriptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridNotSendingPrescriptions)).EndInit();
            this.tabSendingPrescriptions.ResumeLayout(false);
            this.tabSendingPrescriptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSendingPrescriptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo1)).EndInit();
            this.pnlForm.ResumeLayout(false);
            this.pnlForm.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tab;
        private System.Windows.Forms.TabPage tabSendingPrescriptions;
        private System.Windows.Forms.TabPage tabNotSendingPrescriptions;
        private System.Windows.Forms.ComboBox cbNotStatus;
        private System.Windows.Forms.ComboBox cbNotResult;
        private System.Windows.Forms.Label lblNotEndDate;
        private System.Windows.Forms.Label lblNotBeginDate;
        private System.Windows.Forms.Label lblNotResult;
        private System.Windows.Forms.Label lblNotStatus;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblBeginDate;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cbResult;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.Button btnNotList;
        private System.Windows.Forms.Button btnNotSendAll;
        private System.Windows.Forms.Button btnNotSendSelected;
        private System.Windows.Forms.Button btnUpdateResult;
        private System.Windows.Forms.Button btnSendSelectedCancel;
        private System.Windows.Forms.Button btnList;
        private System.Windows.Forms.Button btnNotUpdateResult;
        public System.Windows.Forms.DataGridView gridNotSendingPrescriptions;
        public System.Windows.Forms.DataGridView gridSendingPrescriptions;
        private System.Windows.Forms.PictureBox pbLogo1;
        private System.Windows.Forms.Panel pnlForm;
        private System.Windows.Forms.Button btnExit2;
        private System.Windows.Forms.Label lblWait;
        private CustomDateTimePicker dtNotBeginDate;
        private CustomDateTimePicker dtNotEndDate;
        private CustomDateTimePicker dtBeginDate;
        private CustomDateTimePicker dtEndDate;
        private System.Windows.Forms.Button btnPrintSelected;
    }
}
