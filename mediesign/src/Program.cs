using System;
using System.Windows.Forms;

namespace mediesign
{
    static class Program
    {
        /// <summary>Form1 does one signing run on its timer and then ends the process.</summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
