/*
 * Collects a user name and password for module activation and keeps the wizard's Next button and
 * the shared "KeyChangeValidationDone" flag matched to whether both fields hold non-blank text. On
 * moving forward it stores the trimmed values as "ModuleUserName" and "ModuleUserPassword", which
 * LogoModulesStep reads when it activates licenses.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SharpSetup.UI.Forms.Modern;
using SharpSetup.Base;

namespace Gui
{
    [ToolboxItem(false)]
    public partial class LogoModuleUserStep : ModernInfoStep
    {
        public LogoModuleUserStep()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A blank name disables the password box and Next, even if a password is already typed. A
        /// non-blank name sets both the flag and Next from the password alone.
        /// </summary>
        private void tbUserName_TextChanged(object sender, EventArgs e)
        {
            string userName = tbUserName.Text.Trim();
            if (userName.Length > 0)
            {
                tbUserPass.Enabled = true;
                bool hasPass = tbUserPass.Text.Trim().Length > 0;
                Globals.SetVariable<bool>("KeyChangeValidationDone", hasPass);
                Wizard.NextButton.Enabled = hasPass;
                return;
            }

            Globals.SetVariable<bool>("KeyChangeValidationDone", false);
            Wizard.NextButton.Enabled = false;
            tbUserPass.Enabled = false;
        }

        /// <summary>
        /// Checks only the password. It relies on the password box being disabled while the name is
        /// blank.
        /// </summary>
        private void tbUserPass_TextChanged(object sender, EventArgs e)
        {
            string userPass = tbUserPass.Text.Trim();
            if (userPass.Length > 0)
            {
                Globals.SetVariable<bool>("KeyChangeValidationDone", true);
                Wizard.NextButton.Enabled = true;
                return;
            }

            Globals.SetVariable<bool>("KeyChangeValidationDone", false);
            Wizard.NextButton.Enabled = false;
        }

        /// <summary>
        /// Values are trimmed, so "  admin " is stored as "admin".
        /// </summary>
        private void LogoModuleUserStep_MoveNext(object sender, ChangeStepEventArgs e)
        {
            Globals.SetVariable<string>("ModuleUserName", this.tbUserName.Text.Trim());
            Globals.SetVariable<string>("ModuleUserPassword", this.tbUserPass.Text.Trim());
        }

        /// <summary>
        /// On a later visit, a flag already set to true leaves Next as it was.
        /// </summary>
        private void LogoModuleUserStep_Entered(object sender, EventArgs e)
        {
            if (!Globals.GetVariable<bool>("KeyChangeValidationDone"))
            {
                Wizard.NextButton.Enabled = false;
            }
        }
    }
}
