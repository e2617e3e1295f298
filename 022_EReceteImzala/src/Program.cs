using System;
using System.Windows.Forms;

namespace EReceteImzala
{
    static class Program
    {
        /// <summary>
        /// Asks for the doctor's credentials first; the prescription form opens only after a completed login.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (LoginForm login = new LoginForm())
            {
                if (login.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            Application.Run(new EPrescription());
        }
    }
}
