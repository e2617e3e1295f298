/*
 * Collects a user name and password, checks them through LoginBusiness, and on success hides
 * itself and shows MainForm. Pressing Enter in the password box or on the button triggers the same
 * click.
 */
using Telerik.WinControls.UI;
using Telerik.WinControls;
using KVKK.Business.Login;
using System;
using System.Windows.Forms;

namespace KVKK.Forms
{
    public partial class LoginForm : BaseForm
    {
        public LoginForm()
        {
            InitializeComponent();
        }

        private void loginButton_Click(object sender, EventArgs e)
        {
            LoginBusiness _loginBusiness = new LoginBusiness();
            try
            {
                if (_loginBusiness.DoLogin(this.usernameTextBox.Text,this.passwordTextBox.Text))
                {
                    MainForm mainForm = new MainForm();

                    this.Hide();
                    mainForm.Show();
                }
            }
            catch (Exception ex)
            {
                // Only an exception puts text in the warning label; a false result from DoLogin
                // leaves the form unchanged.
                this.warningLabel.Text = ex.Message;
            }
        }

        private void loginButton_KeyPress(object sender, KeyPressEventArgs e)
        {
            LoginPressEnter(e);
        }

        private void passwordTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            LoginPressEnter(e);
        }

        private void LoginPressEnter(KeyPressEventArgs e)
        {
            // Character 13 is the carriage return sent by the Enter key.
            if (e.KeyChar == 13)
            {
                this.loginButton.PerformClick();
            }
        }
    }
}
