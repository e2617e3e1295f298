/*
 * Lets the user edit and save one record of mask values: a text mask, a number and a date. On load
 * it fills the inputs from the first stored record. On save it checks the inputs, builds a DTO,
 * stores it and then passes the same DTO to AnonymousDefinitionHelper.Init. Cancel removes the
 * control from its host panel.
 */
using KVKK.Business.Interfaces.Settings;
using KVKK.Business.Settings;
using KVKK.Helpers;
using KVKK.Lib.Helpers;
using KVKK.Objects.Domain.Settings;
using System;
using System.Data.SqlTypes;
using System.Windows.Forms;

namespace KVKK.Forms
{
    public partial class AnonymousDefinitionUserControl : BaseUserControl
    {
        private IAnonymousDefinitionBusiness _anonymousDefinitionBusiness;

        /// <summary>
        /// InitializeComponent must run first, because the picker settings below replace the fixed
        /// design-time date.
        /// </summary>
        public AnonymousDefinitionUserControl()
        {
            InitializeComponent();
            // Keeps the picker from offering dates below the lowest value SqlDateTime can hold.
            radDateTimePickerAnonymousDateValue.MinDate = SqlDateTime.MinValue.Value;
            radDateTimePickerAnonymousDateValue.Value = DateTime.Today;
            _anonymousDefinitionBusiness = new AnonymousDefinitionBusiness();
        }




        /// <summary>
        /// Clearing the parent panel's controls removes this control as well. The panel's own
        /// parent then has its caption reset.
        /// </summary>
        private void radButtonCancelAnonymousValue_Click(object sender, EventArgs e)
        {
            var settingsForm = (Parent as Telerik.WinControls.UI.RadPanel);
            settingsForm.Controls.Clear();
            settingsForm.Parent.Text = "KVKK";
        }

        /// <summary>
        /// Saving happens only after ValidateElements passes, so the Convert.ToInt32 call further
        /// down gets a numeric string.
        /// </summary>
        private void radButtonSaveAnonymousValue_Click(object sender, EventArgs e)
        {
            if (ValidateElements())
            {
                var anonymousDefinition = GetAnonymousDefinitionValue();
                _anonymousDefinitionBusiness.SaveOrUpdate(anonymousDefinition);
                // Init receives the DTO just saved.
                AnonymousDefinitionHelper.Init(anonymousDefinition);
                MessageBoxHelper.ShowInfo(this, "Anonim tanımları başarıyla güncellendi", "İşlem Başarılı");
            }
        }

        private void AnonymousDefinitionUserControl_Load(object sender, EventArgs e)
        {
            var anonymousDefinition = _anonymousDefinitionBusiness.GetFirst();
            // With no record, or an Id of 0 or less, the fields keep their defaults: empty text
            // boxes and today's date.
            if (anonymousDefinition != null && anonymousDefinition.Id > 0)
            {
                SetAnonymousDefinitionValue(anonymousDefinition);

            }
        }

        private AnonymousDefinitionDTO GetAnonymousDefinitionValue()
        {
            var anonymousDefinition = new AnonymousDefinitionDTO();
            anonymousDefinition.TextMask = radTextBoxAnonymousTextValue.Text;
            anonymousDefinition.NumericMask =Convert.ToInt32(radTextBoxAnonymousNumericValue.Text);
            anonymousDefinition.DateMask = Convert.ToDateTime(radDateTimePickerAnonymousDateValue.Value);
            return anonymousDefinition;
        }

        /// <summary>
        /// NumericMask is shown as plain digits, so a stored 7 appears as "7".
        /// </summary>
        private void SetAnonymousDefinitionValue(AnonymousDefinitionDTO anonymousDefinition)
        {
            radTextBoxAnonymousTextValue.Text = anonymousDefinition.TextMask;
            radTextBoxAnonymousNumericValue.Text = anonymousDefinition.NumericMask.ToString();
            radDateTimePickerAnonymousDateValue.Value = anonymousDefinition.DateMask;

        }

        /// <summary>
        /// Setting Cancel keeps focus in an empty text box. The cancel button has CausesValidation
        /// off, so it can still be clicked.
        /// </summary>
        private void radTextBoxAnonymousTextValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(radTextBoxAnonymousTextValue.Text))
            {
                e.Cancel = true;
                radLabelValidation.Text = "Lütfen zorunlu alanlara giriş yapınız.";
                return;
            }

            radLabelValidation.Text = "";
        }

        /// <summary>
        /// The checks run in order and stop at the first failure. "0" and "007" pass, and "007"
        /// parses to 7. "00", "000" and anything int.TryParse rejects fail. With MaxLength 3 the
        /// largest value is 999.
        /// </summary>
        private bool ValidateElements()
        {
            if (string.IsNullOrEmpty(radTextBoxAnonymousNumericValue.Text)|| string.IsNullOrEmpty(radTextBoxAnonymousTextValue.Text))
            {
                radLabelValidation.Text = "Lütfen zorunlu alanlara giriş yapınız.";
                return false;
            }
            int numericValue;
            if(radTextBoxAnonymousNumericValue.Text=="00" || radTextBoxAnonymousNumericValue.Text == "000" || !int.TryParse(radTextBoxAnonymousNumericValue.Text, out numericValue))
            {
                radLabelValidation.Text = "Sayısal alana sayısal veri dışında veri girişi yapılmamalıdır.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Control characters such as backspace still get through. Other non-digit keys are
        /// dropped, but pasted text is not filtered here, so ValidateElements still parses the
        /// value.
        /// </summary>
        private void radTextBoxAnonymousNumericValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }


}
