/*
 * Gives the step tests their shared tools. StepHarness resets setup variables, installer
 * properties, features and the data folder, and builds and shows a wizard over the given steps. It
 * also reads a step's private controls by field name, creates databases, and opens or closes a
 * local port for the sign-on address. MessageBoxes watches for message boxes on a timer, records
 * each text and closes each box with a chosen answer. GuiText reads expected texts from the Gui
 * assembly's resources, so assertions use the same strings the steps show.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using SharpSetup.Base;
using SharpSetup.UI.Forms;

namespace Setup.Tests
{
    /// <summary>Runs wizard steps in the wizard form, answers their message boxes and gives them a database.</summary>
    internal static class StepHarness
    {
        /// <summary>
        /// Reset exports this folder as SQLSERVER_DATA_DIR and deletes and recreates it, so files
        /// from an earlier test never remain.
        /// </summary>
        public static readonly string DataDir = Path.Combine(Path.GetTempPath(), "setup-tests-data");

        /// <summary>Clears the setup variables and installer properties the steps read.</summary>
        public static void Reset()
        {
            // Each flag and property is overwritten rather than removed, so steps see false or an
            // empty string, never a value left by an earlier test.
            foreach (var flag in new[] { "LicenceActivationDone", "LicenceREActivationDone", "ReInstallOrUpgradeMode", "KeyChangeValidationDone", "ModuleLicenseChecked", "SealUsage" })
                Globals.SetVariable(flag, false);
            foreach (var property in new[] { "CONNECTIONSTRING", "SSOSERVICEURL", "APPVERSION", "INSTALLLOCATION", "BP_PROGRAM_FOLDER", "BP_FIRMAREA" })
                MsiConnection.Instance.SetProperty(property, "");
            // Both features are set to Local, so steps that skip on a disabled feature are entered
            // unless a test disables one.
            foreach (var feature in new[] { "EFatura", "bordroPlusFeature" })
                MsiConnection.Instance.Features[feature].State = FeatureState.Local;
            Environment.SetEnvironmentVariable("SQLSERVER_DATA_DIR", DataDir);
            if (Directory.Exists(DataDir))
                Directory.Delete(DataDir, true);
            Directory.CreateDirectory(DataDir);
        }

        public static WizardForm Wizard(params WizardStep[] steps)
        {
            // The first step becomes current when the form is shown, and a step may move on by
            // itself at that point, as the skip tests show. Show is not modal, so the test keeps
            // control.
            var wizard = new WizardForm("test", steps);
            wizard.Show();
            return wizard;
        }

        public static T Field<T>(object owner, string name)
        {
            // Looks only at private instance fields of the owner's runtime type. An unknown name
            // makes GetField return null, and the call then throws.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>A database of the SQL Server stand-in with the given T-SQL run in it; returns its connection string.</summary>
        public static string Database(string catalog, params string[] sql)
        {
            // One connection opened on the catalog runs the statements in order, so later
            // statements can use tables made by earlier ones.
            var connectionString = "Data Source=.;Initial Catalog=" + catalog + ";User ID=sa;Password=x";
            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();
                foreach (var statement in sql)
                    using (var command = new SqlCommand(statement, connection))
                        command.ExecuteNonQuery();
            }
            return connectionString;
        }

        /// <summary>A listener standing for the SSO service; returns its address as SSOSERVICEURL names it.</summary>
        public static TcpListener SsoService(out string address)
        {
            // Port 0 lets the system choose a free port, which is read back from the bound
            // endpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            address = "localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/DorlevelSsoService";
            return listener;
        }

        /// <summary>A port where nothing listens.</summary>
        public static string ClosedSsoService()
        {
            string address;
            // Starting and then stopping frees the port at once, leaving an address where nothing
            // listens.
            SsoService(out address).Stop();
            return address;
        }
    }

    /// <summary>Answers every message box shown while it lives and keeps their texts.</summary>
    internal sealed class MessageBoxes : IDisposable
    {
        /// <summary>
        /// The private text field of the form class nested in MessageBox. If the type or field is
        /// missing, this initializer throws when the class is first used.
        /// </summary>
        private static readonly FieldInfo TextField = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
            .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread only while messages are pumped. A modal box
        /// pumps them, so ticks run while a step waits on its box.
        /// </summary>
        private readonly Timer _timer = new Timer { Interval = 50 };

        public MessageBoxes(DialogResult answer = DialogResult.OK)
        {
            Answer = answer;
            _timer.Tick += (s, e) =>
            {
                // The forms are copied into a list first because closing boxes changes
                // Application.OpenForms during the loop. Setting DialogResult on a modal box
                // closes it with that answer.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().DeclaringType == typeof(MessageBox)).ToList())
                {
                    Texts.Add((string)TextField.GetValue(form));
                    form.DialogResult = Answer;
                }
            };
            _timer.Start();
        }

        /// <summary>
        /// Can be changed between calls, and boxes shown after the change get the new answer.
        /// </summary>
        public DialogResult Answer { get; set; }
        public List<string> Texts { get; } = new List<string>();

        public void Dispose()
        {
            // Stops further ticks, so boxes shown afterwards are not answered.
            _timer.Dispose();
        }
    }
}

namespace Setup.Tests
{
    internal static class GuiText
    {
        /// <summary>
        /// Reads the Gui assembly's resources. GetString returns null for an unknown name, so such
        /// a name makes an assertion expect null.
        /// </summary>
        private static readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager("Gui.Properties.Resources", typeof(Gui.SetupProgram).Assembly);

        public static string Of(string name)
        {
            return Resources.GetString(name);
        }
    }
}
