/*
 * Shows every employee returned by the employee business layer in a read-only, filterable grid and
 * hands the clicked one back to a user control on the owning MainForm. The constructor fixes which
 * screen asked for the lookup. Load binds the data and then relabels the generated columns. A
 * click on a data row passes that row's bound item to the matching user control and closes the
 * form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using KVKK.Business.Employee;
using KVKK.Business.Interfaces.Employee;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using KVKK.Objects.Enums;
using KVKK.Objects.Domain.Employee;
using KVKK.Lib;

namespace KVKK.Forms
{
    public partial class EmployeeLookupForm : BaseForm
    {
        readonly IEmployeeBusiness _employeeBusiness;
        /// <summary>
        /// Chooses which user control receives the selection; it defaults to the personal data
        /// management screen.
        /// </summary>
        readonly LookupSenderTypeEnum _lookupSender;

        public EmployeeLookupForm(LookupSenderTypeEnum senderType = LookupSenderTypeEnum.PersonalDataManagement)
        {
            InitializeComponent();
            _employeeBusiness = new EmployeeBusiness();
            _lookupSender = senderType;
            radGridEmployeeSelectionRecord.Dock = DockStyle.Fill;
            radGridEmployeeSelectionRecord.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
        }

        private void EmployeeLookupForm_Load(object sender, EventArgs e)
        {
            RefreshEmployeeLookupGridDataSource();
            // This must run after binding, because the grid's columns are generated from the bound
            // data and do not exist before it.
            SetEmployeeLookupGridColumnsAndRows();
        }

        /// <summary>
        /// Columns are addressed by position, so the bound items must expose at least seven
        /// properties in this order, the first being a hidden key.
        /// </summary>
        void SetEmployeeLookupGridColumnsAndRows()
        {
            radGridEmployeeSelectionRecord.Columns[0].IsVisible = false;
            radGridEmployeeSelectionRecord.Columns[1].HeaderText = "İşyeri";
            radGridEmployeeSelectionRecord.Columns[2].HeaderText = "Sicil No";
            radGridEmployeeSelectionRecord.Columns[3].HeaderText = "Adı Soyadı";
            radGridEmployeeSelectionRecord.Columns[4].HeaderText = "Giriş Tarihi";
            radGridEmployeeSelectionRecord.Columns[5].HeaderText = "Çıkış Tarihi";
            radGridEmployeeSelectionRecord.Columns[6].HeaderText = "Aktif";
            radGridEmployeeSelectionRecord.Columns[4].FormatString = "{0: dd/MM/yyyy}";
            radGridEmployeeSelectionRecord.Columns[5].FormatString = "{0: dd/MM/yyyy}";
        }

        void RefreshEmployeeLookupGridDataSource()
        {
            radGridEmployeeSelectionRecord.DataSource = _employeeBusiness.GetAll();
        }

        private void radGridEmployeeSelectionRecord_CellClick(object sender, GridViewCellEventArgs e)
        {
            int selectedIndex = e.RowIndex;
            // A negative index means the click was not on a data row, so nothing is selected and
            // the form stays open.
            if (selectedIndex >= 0)
            {
                var selectedEmployee = (EmployeeLookupDTO)this.radGridEmployeeSelectionRecord.Rows[selectedIndex].DataBoundItem;

                var mainForm = this.Owner as MainForm;
                if (_lookupSender == Objects.Enums.LookupSenderTypeEnum.PersonalDataManagement)
                {
                    // Searches the owner's whole control tree for a control whose Name equals the
                    // user control's type name, so that control must be named after its class.
                    var control = mainForm.Controls.Find(nameof(PersonelDataManagementUserControl), true).FirstOrDefault();
                    (control as PersonelDataManagementUserControl).SetSelectedEmployee(selectedEmployee);
                }
                else if (_lookupSender == Objects.Enums.LookupSenderTypeEnum.Anonymization)
                {
                    var control = mainForm.Controls.Find(nameof(AnonymizationUserControl), true).FirstOrDefault();
                    (control as AnonymizationUserControl).SetSelectedEmployee(selectedEmployee);
                }

                this.Close();
            }
        }
    }
}
