/*
 * Wraps RadMessageBox and fixes the buttons and icon for each kind of message. Each two-argument
 * overload supplies a default Turkish caption and calls the three-argument overload. The
 * confirmation and error variants return the DialogResult to the caller.
 */
using System.Windows.Forms;
using Telerik.WinControls;

namespace KVKK.Helpers
{
    public class MessageBoxHelper
    {
        public static void ShowInfo(IWin32Window parent, string text)
        {
            // "Bilgi" is the default caption for info messages.
            ShowInfo(parent, text, "Bilgi");
        }

        public static void ShowInfo(IWin32Window parent, string text, string caption)
        {
            RadMessageBox.Show(parent, text, caption, MessageBoxButtons.OK, RadMessageIcon.Info);
        }

        public static void ShowWarning(IWin32Window parent, string text)
        {
            // "Uyarı" is the default caption for warnings, which use the exclamation icon.
            ShowWarning(parent, text, "Uyarı");
        }

        public static void ShowWarning(IWin32Window parent, string text, string caption)
        {
            RadMessageBox.Show(parent, text, caption, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
        }

        public static DialogResult ShowConfirmation(IWin32Window parent, string text)
        {
            // "Onay" is the default caption for Yes/No confirmations.
            return ShowConfirmation(parent, text, "Onay");
        }

        public static DialogResult ShowConfirmation(IWin32Window parent, string text, string caption)
        {
            // Button2 makes No the default button, so pressing Enter declines instead of
            // confirming.
            return RadMessageBox.Show(parent,text, caption, MessageBoxButtons.YesNo, RadMessageIcon.Question, MessageBoxDefaultButton.Button2);
        }

        public static DialogResult ShowError(IWin32Window parent, string text)
        {
            // "Hata" is the default caption for error messages.
            return ShowError(parent, text, "Hata");
        }

        public static DialogResult ShowError(IWin32Window parent, string text, string caption)
        {
            return RadMessageBox.Show(parent, text, caption, MessageBoxButtons.OK, RadMessageIcon.Error);  
        }
    }
}
