namespace KVKK.Forms
{
    partial class AnonymousDefinitionUserControl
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
            this.radLabelAnonymousText = new Telerik.WinControls.UI.RadLabel();
            this.radLabelAnonymousNumeric = new Telerik.WinControls.UI.RadLabel();
            this.radLabelAnonymousDate = new Telerik.WinControls.UI.RadLabel();
            this.radTextBoxAnonymousTextValue = new Telerik.WinControls.UI.RadTextBox();
            this.radTextBoxAnonymousNumericValue = new Telerik.WinControls.UI.RadTextBox();
            this.radDateTimePickerAnonymousDateValue = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radButtonSaveAnonymousValue = new Telerik.WinControls.UI.RadButton();
            this.radButtonCancelAnonymousValue = new Telerik.WinControls.UI.RadButton();
            this.radLabelValidation = new Telerik.WinControls.UI.RadLabel();
            this.radLabelTextValueInfo = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelAnonymousText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelAnonymousNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelAnonymousDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxAnonymousTextValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxAnonymousNumericValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerAnonymousDateValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonSaveAnonymousValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonCancelAnonymousValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelValidation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelTextValueInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabelAnonymousText
            // 
            this.radLabelAnonymousText.Location = new System.Drawing.Point(82, 51);
            this.radLabelAnonymousText.Name = "radLabelAnonymousText";
            this.radLabelAnonymousText.Size = new System.Drawing.Size(74, 18);
            this.radLabelAnonymousText.TabIndex = 0;
            this.radLabelAnonymousText.Text = "Metin Alanı: *";
            // 
            // radLabelAnonymousNumeric
            // 
            this.radLabelAnonymousNumeric.Location = new System.Drawing.Point(82, 131);
            this.radLabelAnonymousNumeric.Name = "radLabelAnonymousNumeric";
            this.radLabelAnonymousNumeric.Size = new System.Drawing.Size(75, 18);
            this.radLabelAnonymousNumeric.TabIndex = 1;
            this.radLabelAnonymousNumeric.Text = "Sayısal Alan: *";
            // 
            // radLabelAnonymousDate
            // 
            this.radLabelAnonymousDate.Location = new System.Drawing.Point(82, 171);
            this.radLabelAnonymousDate.Name = "radLabelAnonymousDate";
            this.radLabelAnonymousDate.Size = new System.Drawing.Size(69, 18);
            this.radLabelAnonymousDate.TabIndex = 1;
            this.radLabelAnonymousDate.Text = "Tarih Alanı: *";
            // 
            // radTextBoxAnonymousTextValue
            // 
            this.radTextBoxAnonymousTextValue.Location = new System.Drawing.Point(217, 50);
            this.radTextBoxAnonymousTextValue.MaxLength = 8;
            this.radTextBoxAnonymousTextValue.Name = "radTextBoxAnonymousTextValue";
            this.radTextBoxAnonymousTextValue.Size = new System.Drawing.Size(107, 20);
            this.radTextBoxAnonymousTextValue.TabIndex = 2;
            this.radTextBoxAnonymousTextValue.Validating += new System.ComponentModel.CancelEventHandler(this.radTextBoxAnonymousTextValue_Validating);
            // 
            // radTextBoxAnonymousNumericValue
            // 
            this.radTextBoxAnonymousNumericValue.Location = new System.Drawing.Point(217, 130);
            this.radTextBoxAnonymousNumericValue.MaxLength = 3;
            this.radTextBoxAnonymousNumericValue.Name = "radTextBoxAnonymousNumericValue";
            this.radTextBoxAnonymousNumericValue.Size = new System.Drawing.Size(107, 20);
            this.radTextBoxAnonymousNumericValue.TabIndex = 3;
            this.radTextBoxAnonymousNumericValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.radTextBoxAnonymousNumericValue_KeyPress);
            // 
            // radDateTimePickerAnonymousDateValue
            // 
            this.radDateTimePickerAnonymousDateValue.Culture = new System.Globalization.CultureInfo("tr-TR");
            this.radDateTimePickerAnonymousDateValue.CustomFormat = "";
            this.radDateTimePickerAnonymousDateValue.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.radDateTimePickerAnonymousDateValue.Location = new System.Drawing.Point(217, 170);
            this.radDateTimePickerAnonymousDateValue.Name = "radDateTimePickerAnonymousDateValue";
            this.radDateTimePickerAnonymousDateValue.Size = new System.Drawing.Size(107, 20);
            this.radDateTimePickerAnonymousDateValue.TabIndex = 2;
            this.radDateTimePickerAnonymousDateValue.TabStop = false;
            this.radDateTimePickerAnonymousDateValue.Text = "12.12.2019";
            this.radDateTimePickerAnonymousDateValue.Value = new System.DateTime(2019, 12, 12, 10, 33, 21, 221);
            // 
            // radButtonSaveAnonymousValue
            // 
            this.radButtonSaveAnonymousValue.Location = new System.Drawing.Point(72, 250);
            this.radButtonSaveAnonymousValue.Name = "radButtonSaveAnonymousValue";
            this.radButtonSaveAnonymousValue.Size = new System.Drawing.Size(110, 24);
            this.radButtonSaveAnonymousValue.TabIndex = 4;
            this.radButtonSaveAnonymousValue.Text = "Kaydet";
            this.radButtonSaveAnonymousValue.Click += new System.EventHandler(this.radButtonSaveAnonymousValue_Click);
            // 
            // radButtonCancelAnonymousValue
            // 
            this.radButtonCancelAnonymousValue.CausesValidation = false;
            this.radButtonCancelAnonymousValue.Location = new System.Drawing.Point(214, 250);
            this.radButtonCancelAnonymousValue.Name = "radButtonCancelAnonymousValue";
            this.radButtonCancelAnonymousValue.Size = new System.Drawing.Size(110, 24);
            this.radButtonCancelAnonymousValue.TabIndex = 5;
            this.radButtonCancelAnonymousValue.Text = "Vazgeç";
            this.radButtonCancelAnonymousValue.Click += new System.EventHandler(this.radButtonCancelAnonymousValue_Click);
            // 
            // radLabelValidation
            // 
            this.radLabelValidation.ForeColor = System.Drawing.Color.Red;
            this.radLabelValidation.Location = new System.Drawing.Point(72, 207);
            this.radLabelValidation.Name = "radLabelValidation";
            this.radLabelValidation.Size = new System.Drawing.Size(2, 2);
            this.radLabelValidation.TabIndex = 2;
            // 
            // radLabelTextValueInfo
            // 
            this.radLabelTextValueInfo.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.radLabelTextValueInfo.Location = new System.Drawing.Point(95, 90);
            this.radLabelTextValueInfo.Name = "radLabelTextValueInfo";
            this.radLabelTextValueInfo.Size = new System.Drawing.Size(232, 15);
            this.radLabelTextValueInfo.TabIndex = 6;
            this.radLabelTextValueInfo.Text = "En fazla 8 karakter uzunluğunda veri girişi yapabilirsiniz.";
            // 
            // AnonymousDefinitionUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radLabelTextValueInfo);
            this.Controls.Add(this.radLabelValidation);
            this.Controls.Add(this.radButtonCancelAnonymousValue);
            this.Controls.Add(this.radButtonSaveAnonymousValue);
            this.Controls.Add(this.radDateTimePickerAnonymousDateValue);
            this.Controls.Add(this.radTextBoxAnonymousNumericValue);
            this.Controls.Add(this.radTextBoxAnonymousTextValue);
            this.Controls.Add(this.radLabelAnonymousNumeric);
            this.Controls.Add(this.radLabelAnonymousDate);
            this.Controls.Add(this.radLabelAnonymousText);
            this.Name = "AnonymousDefinitionUserControl";
            this.Size = new System.Drawing.Size(413, 322);
            this.Load += new System.EventHandler(this.AnonymousDefinitionUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabelAnonymousText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelAnonymousNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelAnonymousDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxAnonymousTextValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxAnonymousNumericValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDateTimePickerAnonymousDateValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonSaveAnonymousValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonCancelAnonymousValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelValidation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelTextValueInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel radLabelAnonymousText;
        private Telerik.WinControls.UI.RadLabel radLabelAnonymousNumeric;
        private Telerik.WinControls.UI.RadLabel radLabelAnonymousDate;
        private Telerik.WinControls.UI.RadTextBox radTextBoxAnonymousTextValue;
        private Telerik.WinControls.UI.RadTextBox radTextBoxAnonymousNumericValue;
        private Telerik.WinControls.UI.RadDateTimePicker radDateTimePickerAnonymousDateValue;
        private Telerik.WinControls.UI.RadButton radButtonSaveAnonymousValue;
        private Telerik.WinControls.UI.RadButton radButtonCancelAnonymousValue;
        private Telerik.WinControls.UI.RadLabel radLabelValidation;
        private Telerik.WinControls.UI.RadLabel radLabelTextValueInfo;
    }
}
