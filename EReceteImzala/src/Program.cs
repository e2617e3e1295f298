using EReceteImzala.DAO;
using System;
using System.IO;
using System.Windows.Forms;

namespace EReceteImzala
{
    static class Program
    {
        /// <summary>
        /// Creates the database objects from sql/ERecete.sql when they are missing, then asks for the doctor's
        /// credentials; the prescription form opens only after a completed login.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                CreateDatabase(Configs.ConnectionString);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            using (LoginForm login = new LoginForm())
            {
                if (login.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            Application.Run(new EPrescription());
        }

        public static void CreateDatabase(string connectionString)
        {
            EReceteDAO dao = new EReceteDAO(connectionString);
            if (!dao.IsExistInDB(SqlScripts.IsSchemaCreated))
            {
                dao.ExecuteDDLStatement(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql", "ERecete.sql")));
            }
        }
    }
}
