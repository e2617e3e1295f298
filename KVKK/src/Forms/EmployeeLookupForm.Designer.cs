namespace KVKK.Forms
{
    partial class EmployeeLookupForm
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
            this.radGridEmployeeSelectionRecord = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.radGridEmployeeSelectionRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridEmployeeSelectionRecord.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // radGridEmployeeSelectionRecord
            // 
            this.radGridEmployeeSelectionRecord.Location = new System.Drawing.Point(13, 13);
            this.radGridEmployeeSelectionRecord.MasterTemplate.AllowAddNewRow = false;
            this.radGridEmployeeSelectionRecord.MasterTemplate.AllowDeleteRow = false;
            this.radGridEmployeeSelectionRecord.MasterTemplate.AllowEditRow = false;
            this.radGridEmployeeSelectionRecord.MasterTemplate.AllowRowResize = false;
            this.radGridEmployeeSelectionRecord.MasterTemplate.EnableFiltering = true;
            this.radGridEmployeeSelectionRecord.MasterTemplate.EnableGrouping = false;
            this.radGridEmployeeSelectionRecord.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.radGridEmployeeSelectionRecord.Name = "radGridEmployeeSelectionRecord";
            this.radGridEmployeeSelectionRecord.Size = new System.Drawing.Size(240, 150);
            this.radGridEmployeeSelectionRecord.TabIndex = 0;
            this.radGridEmployeeSelectionRecord.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radGridEmployeeSelectionRecord_CellClick);
            // 
            // EmployeeLookupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.radGridEmployeeSelectionRecord);
            this.Name = "EmployeeLookupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rehber";
            this.Load += new System.EventHandler(this.EmployeeLookupForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radGridEmployeeSelectionRecord.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridEmployeeSelectionRecord)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadGridView radGridEmployeeSelectionRecord;
    }
}
