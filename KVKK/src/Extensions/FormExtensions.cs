/*
 * Enable and Disable toggle both a form's Enabled state and its ControlBox, so a disabled form
 * also loses its title-bar buttons.
 */
using System.Windows.Forms;

namespace KVKK.Extensions
{
    public static class FormExtensions
    {
        public static void Enable(this Form form)
        {
            form.ControlBox = true;
            form.Enabled = true;
        }

        public static void Disable(this Form form)
        {
            form.Enabled = false;
            form.ControlBox = false;
        }
    }
}
