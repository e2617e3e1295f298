/*
 * Tests the wizard step that installs an e-seal certificate from a PKCS#11 token, here a .pfx file
 * standing in as the provider library. xUnit builds a new instance for each test, so the
 * constructor resets the step harness and stores an empty TBLEIMZAREG row as eImzaReg before every
 * test. Each test sets SealUsage to decide whether the step is shown, builds a two-step wizard,
 * fills the step's private controls through StepHarness.Field, and calls NextStep. It then checks
 * where the wizard stands, the message shown, the certificate stores and the filled row.
 * Certificates added to machine stores are removed afterwards.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Dorlevel.EFatura.DataObjects.Entity;
using EFaturaContracts;
using Gui;
using SharpSetup.Base;
using Xunit;

namespace Setup.Tests
{
    /// <summary>The e-seal certificate step, over the soft-token stand-in of the PKCS#11 device.</summary>
    public class CertificateStepTests
    {
        /// <summary>
        /// The token file beside the test assembly, opened with password 1234 in the tests below.
        /// </summary>
        private static readonly string Token = Path.Combine(Path.GetDirectoryName(typeof(CertificateStepTests).Assembly.Location), "Data", "seal.pfx");

        public CertificateStepTests()
        {
            StepHarness.Reset();
            Globals.SetVariable("eImzaReg", new TBLEIMZAREG());
        }

        [Fact]
        public void WithoutSealUsageTheStepPassesOn()
        {
            var next = new ModuleActivationReadyStep();
            var wizard = StepHarness.Wizard(new CertificateInstallerStep(), next);
            // Without SealUsage, the wizard moves past the step as soon as it is built.
            Assert.Same(next, wizard.CurrentStep);
            wizard.Close();
        }

        [Fact]
        public void NextListsEveryMissingChoiceAndStays()
        {
            Globals.SetVariable("SealUsage", true);
            var step = new CertificateInstallerStep();
            var wizard = StepHarness.Wizard(step, new ModuleActivationReadyStep());
            using (var boxes = new MessageBoxes())
            {
                wizard.NextStep();
                // One message box lists all six missing choices, each followed by a newline, in
                // this fixed order.
                Assert.Equal(string.Concat(new[] { "ProviderDllShouldBeSelected", "PasswordMustBeProvided", "SlotInfoMustBeSelected", "CertificateMustBeSelected", "PrivateKeyMustBeSelected", "PublicKeyMustBeSelected" }
                    .Select(n => GuiText.Of(n) + System.Environment.NewLine)), boxes.Texts.Single());
            }
            // A failed check keeps the wizard on the step.
            Assert.Same(step, wizard.CurrentStep);
            wizard.Close();
        }

        [Fact]
        public void ADeviceRegisteredUnderTemelsetIsOffered()
        {
            Globals.SetVariable("SealUsage", true);
            // The registry values are set before the step is built, so its constructor can prefill
            // the provider list and the password from them.
            TestRegistry.Set(NRegistry.TemelsetKey + @"\EFatura\Seal", "LibraryPath", Token);
            TestRegistry.Set(NRegistry.TemelsetKey + @"\EFatura\Seal", "Password", "1234");
            try
            {
                var step = new CertificateInstallerStep();
                var wizard = StepHarness.Wizard(step, new ModuleActivationReadyStep());
                Assert.Equal(new[] { Token }, StepHarness.Field<ComboBox>(step, "cmbProviderDlls").Items.Cast<ProviderDll>().Select(p => p.Path));
                Assert.Equal("1234", StepHarness.Field<TextBox>(step, "txtPassword").Text);
                wizard.Close();
            }
            finally
            {
                // The whole key is cleared even if an assertion fails, so later steps do not find
                // this device.
                TestRegistry.Clear(NRegistry.TemelsetKey);
            }
        }

        [Fact]
        public void TheChosenCertificateChainGoesToTheRootStoreAndTheSealRowIsFilled()
        {
            Globals.SetVariable("SealUsage", true);
            var step = new CertificateInstallerStep();
            var next = new ModuleActivationReadyStep();
            var wizard = StepHarness.Wizard(step, next);
            StepHarness.Field<TextBox>(step, "txtPassword").Text = "1234";
            // What the file dialog of the step hands on when the token file is picked.
            StepHarness.Field<ComboBox>(step, "cmbProviderDlls").DataSource = new List<ProviderDll> { new ProviderDll { Path = Token, ProviderName = "Soft token" } };
            // With the password already set, binding the provider makes the step read the token
            // and list its single certificate.
            Assert.Equal(new[] { "1 - Setup Tests Seal" }, StepHarness.Field<ListBox>(step, "lstCertificates").Items.Cast<NCertificate>().Select(c => c.DisplayValue));
            var seal = new X509Certificate2(File.ReadAllBytes(Token), "1234");
            var root = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
            root.Open(OpenFlags.ReadWrite);
            // The seal is removed first, so finding it in the root store afterwards proves that
            // the step added it.
            root.Remove(seal);
            root.Close();

            wizard.NextStep();

            Assert.Same(next, wizard.CurrentStep);
            root.Open(OpenFlags.ReadWrite);
            Assert.Contains(seal.Thumbprint, root.Certificates.Cast<X509Certificate2>().Select(c => c.Thumbprint));
            // Removed again so that the machine's root store is left as the test found it.
            root.Remove(seal);
            root.Close();
            var row = Globals.GetVariable<TBLEIMZAREG>("eImzaReg");
            Assert.Equal(Token, row.SEAL_LIBRARY);
            // The row records the slot and the three object handles, as the step read them from
            // the token.
            Assert.Equal(new short[] { 0, 1, 2, 3 }, new[] { row.SLOTID, row.CERTIFICATE_HANDLE, row.PRIVATEKEY_HANDLE, row.PUBLICKEY_HANDLE });
            Assert.False(string.IsNullOrEmpty(row.SEAL_PASSWORD));
            // The password is stored, but not as the plain text that was typed.
            Assert.NotEqual("1234", row.SEAL_PASSWORD);
            wizard.Close();
        }

        [Fact]
        public void AnIntermediateOfTheChosenCertificateGoesToTheIntermediateStoreAndItsRootToTheRootStore()
        {
            var data = Path.GetDirectoryName(Token);
            var issuer = new X509Certificate2(Path.Combine(data, "seal-ca.cer"));
            var root = new X509Certificate2(Path.Combine(data, "seal-root.cer"));
            // The issuers of the seal, as Windows fetches them from its authority information: here from the user's CA store.
            var stores = new[] { new X509Store(StoreName.CertificateAuthority, StoreLocation.CurrentUser), new X509Store(StoreName.Root, StoreLocation.LocalMachine), new X509Store(StoreName.CertificateAuthority, StoreLocation.LocalMachine) };
            stores[0].Open(OpenFlags.ReadWrite);
            // The issuer and the root go into the current user's CA store, so that chain building
            // can find them for the chained seal.
            stores[0].AddRange(new X509Certificate2Collection(new[] { issuer, root }));
            stores[0].Close();
            try
            {
                Globals.SetVariable("SealUsage", true);
                var step = new CertificateInstallerStep();
                var next = new ModuleActivationReadyStep();
                var wizard = StepHarness.Wizard(step, next);
                StepHarness.Field<TextBox>(step, "txtPassword").Text = "1234";
                StepHarness.Field<ComboBox>(step, "cmbProviderDlls").DataSource = new List<ProviderDll> { new ProviderDll { Path = Path.Combine(data, "chained-seal.pfx"), ProviderName = "Soft token" } };

                wizard.NextStep();

                Assert.Same(next, wizard.CurrentStep);
                stores[1].Open(OpenFlags.ReadOnly);
                stores[2].Open(OpenFlags.ReadOnly);
                // The self-signed root goes to the machine's Root store, while the intermediate
                // does not.
                Assert.Equal(new[] { true, false }, new[] { root, issuer }.Select(c => stores[1].Certificates.Contains(c)));
                Assert.True(stores[2].Certificates.Contains(issuer));
                wizard.Close();
            }
            finally
            {
                foreach (var store in stores)
                {
                    store.Close();
                    // Each store is closed and then reopened for writing, because two were opened
                    // read-only above; both certificates are removed from all three stores.
                    store.Open(OpenFlags.ReadWrite);
                    store.RemoveRange(new X509Certificate2Collection(new[] { issuer, root }));
                    store.Close();
                }
            }
        }
    }
}
