namespace KVKK.Forms
{
    partial class FileManagementForm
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
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.radButtonAddFile = new Telerik.WinControls.UI.RadButton();
            this.radGridFile = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAddFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridFile.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radButtonAddFile
            // 
            this.radButtonAddFile.Location = new System.Drawing.Point(12, 12);
            this.radButtonAddFile.Name = "radButtonAddFile";
            this.radButtonAddFile.Size = new System.Drawing.Size(110, 24);
            this.radButtonAddFile.TabIndex = 0;
            this.radButtonAddFile.Text = "Dosya Ekle";
            this.radButtonAddFile.Click += new System.EventHandler(this.radButtonAddFile_Click);
            // 
            // radGridFile
            // 
            this.radGridFile.Location = new System.Drawing.Point(12, 52);
            this.radGridFile.MasterTemplate.AllowAddNewRow = false;
            this.radGridFile.MasterTemplate.AllowDeleteRow = false;
            this.radGridFile.MasterTemplate.EnableFiltering = true;
            this.radGridFile.MasterTemplate.MultiSelect = true;
            this.radGridFile.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.radGridFile.Name = "radGridFile";
            this.radGridFile.Size = new System.Drawing.Size(406, 289);
            this.radGridFile.TabIndex = 12;
            this.radGridFile.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridFile_CellDoubleClick);
            this.radGridFile.CommandCellClick += new Telerik.WinControls.UI.CommandCellClickEventHandler(this.radGridFile_CommandCellClick);
            // 
            // FileManagementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 352);
            this.Controls.Add(this.radGridFile);
            this.Controls.Add(this.radButtonAddFile);
            this.Name = "FileManagementForm";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Kişisel Verilerin Yönetilmesi Dosya İşlemleri";
            this.Load += new System.EventHandler(this.FileManagementForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radButtonAddFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridFile.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadButton radButtonAddFile;
        private Telerik.WinControls.UI.RadGridView radGridFile;
    }
}
