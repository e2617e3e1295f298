/*
 * Lets a setup wizard step pick a PKCS#11 provider library, a token slot and the signer
 * certificate and key handles in that slot, then saves them to the "eImzaReg" wizard variable. On
 * entry, library paths come from the registry info read by NRegistry plus two fixed locations, and
 * device info for each is fetched and cached in _deviceInfoList, keyed by library path. Choosing a
 * library lists its slots, and choosing a slot fills the certificate and key lists from the cache
 * or from a fresh NDevice.GetSlotInfo call. Slow NDevice calls go through CreateBackgroundWorker,
 * which shows a wait dialog and does not return until the work ends. On moving next, the
 * selections are checked, the signer's CA chain is imported into the machine stores, and the
 * handles and encrypted password are written back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using EFaturaContracts;
using System.ComponentModel;
using System.IO;
using EFaturaContracts.Result;
using Gui.Properties;
using Dorlevel.EFatura.DataObjects.Entity;
using SharpSetup.Base;
using SharpSetup.Base.Conditions;
using SharpSetup.Base.Forms;
using SharpSetup.UI.Forms.Modern;

namespace Gui
{
    public partial class CertificateInstallerStep : ModernActionStep
    {
        public CertificateInstallerStep()
        {
            InitializeComponent();
        }

        #region ModernActionStep Implements

        /// <summary>
        /// Builds the provider list from registry entries and the two fixed library locations,
        /// caching each library's device info. A library whose GetDeviceInfo call does not return
        /// Success is left out of the list.
        /// </summary>
        private void LoadProviderDlls()
        {
            var dllList = new List<ProviderDll>();

            if (_registryInfo != null && _registryInfo.EFaturaRegistryInfos != null)
            {
                foreach (var neFaturaRegistryInfo in _registryInfo.EFaturaRegistryInfos)
                {
                    // Files that do not exist are skipped, and so are paths already in the list,
                    // compared case-insensitively, so two registry entries for one library give
                    // one entry.
                    if (!System.IO.File.Exists(neFaturaRegistryInfo.LibraryPath) || dllList.Any(t => t.Path.Equals(neFaturaRegistryInfo.LibraryPath, StringComparison.InvariantCultureIgnoreCase)))
                        continue;

                    // CreateBackgroundWorker returns only after its wait dialog closes, so this
                    // callback has already added the provider before the next iteration runs the
                    // duplicate check above.
                    CreateBackgroundWorker(
                        () =>
                        {
                            var response = NDevice.GetDeviceInfo(neFaturaRegistryInfo.LibraryPath, neFaturaRegistryInfo.Password);

                            return response;
                        },
                        response =>
                        {
                            if (response.ResultCode == ResultCodes.Success)
                            {
                                var provider = new ProviderDll { Path = neFaturaRegistryInfo.LibraryPath, ProviderName = response.DeviceInfo.Library.Description, Password = neFaturaRegistryInfo.Password};

                                dllList.Add(provider);
                                // Updates the cache entry if one exists and adds it otherwise,
                                // because Dictionary.Add throws on a key already present.
                                if (!_deviceInfoList.ContainsKey(provider.Path))
                                {
                                    _deviceInfoList.Add(provider.Path, response.DeviceInfo);
                                }
                                else
                                {
                                    _deviceInfoList[provider.Path] = response.DeviceInfo;
                                }
                            }
                        },
                        Resources.WaitMsgGettingDeviceInfo);

                }
            }

            var akisDllPath = System.IO.Path.Combine(Environment.SystemDirectory, "akisp11.dll");
            var lunaDllPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "LunaSA", "cryptoki.dll");


            // These fixed libraries are probed with whatever password the text box holds, and
            // their ProviderDll gets no Password, so selecting one later does not overwrite the
            // typed password.
            if (!dllList.Any(t => t.Path.Equals(akisDllPath, StringComparison.InvariantCultureIgnoreCase)) && System.IO.File.Exists(akisDllPath))
            {
                CreateBackgroundWorker(
                    () =>
                    {
                        var response = NDevice.GetDeviceInfo(akisDllPath, txtPassword.Text);

                        return response;
                    },
                    response =>
                    {
                        if (response.ResultCode == ResultCodes.Success)
                        {
                            var provider = new ProviderDll { Path = akisDllPath, ProviderName = response.DeviceInfo.Library.Description };

                            dllList.Add(provider);
                            if (!_deviceInfoList.ContainsKey(provider.Path))
                            {
                                _deviceInfoList.Add(provider.Path, response.DeviceInfo);
                            }
                            else
                            {
                                _deviceInfoList[provider.Path] = response.DeviceInfo;
                            }
                        }
                    },
                    Resources.WaitMsgGettingDeviceInfo);
            }

            if (!dllList.Any(t => t.Path.Equals(lunaDllPath, StringComparison.InvariantCultureIgnoreCase)) && System.IO.File.Exists(lunaDllPath))
            {
                CreateBackgroundWorker(
                    () =>
                    {
                        var response = NDevice.GetDeviceInfo(lunaDllPath, txtPassword.Text);

                        return response;
                    },
                    response =>
                    {
                        if (response.ResultCode == ResultCodes.Success)
                        {
                            if (response.ResultCode == ResultCodes.Success)
                            {
                                var provider = new ProviderDll { Path = lunaDllPath, ProviderName = response.DeviceInfo.Library.Description };

                                dllList.Add(provider);
                                if (!_deviceInfoList.ContainsKey(provider.Path))
                                {
                                    _deviceInfoList.Add(provider.Path, response.DeviceInfo);
                                }
                                else
                                {
                                    _deviceInfoList[provider.Path] = response.DeviceInfo;
                                }
                            }
                        }
                    },
                    Resources.WaitMsgGettingDeviceInfo);
            }

            // Binding a non-empty list selects its first entry, which runs
            // cmbProviderDlls_SelectedIndexChanged and fills the slot combo. LoadDeviceInfo relies
            // on this when it sets SlotsRetrived.
            cmbProviderDlls.DisplayMember = "DisplayValue";
            cmbProviderDlls.DataSource = dllList;
        }

        /// <summary>
        /// Validates the step before leaving it. Every missing selection is reported in one message
        /// box, and the move is cancelled. When valid, the chosen handles are stored in the
        /// wizard's TBLEIMZAREG.
        /// </summary>
        private void CertificateInstallerStep_MoveNext(object sender, ChangeStepEventArgs e)
        {
            var value = Wizard.GetVariable<bool>("SealUsage");
            // Nothing is validated or saved when the EFatura feature is absent or the seal is not
            // used. This is the same test that makes the Entered handler skip the step.
            if (SharpSetup.Base.MsiConnection.Instance.Features["EFatura"].State == FeatureState.Absent || !value)
                return;

            var provider = cmbProviderDlls.SelectedItem as ProviderDll;
            var slot = cmbSlot.SelectedItem == null ? null : cmbSlot.SelectedItem as NSlot;            

            var privateKey = lstPrivateKeys.SelectedItem == null ? null : lstPrivateKeys.SelectedItem as NPrivateKey;
            var publicKey = lstPublicKeys.SelectedItem == null ? null : lstPublicKeys.SelectedItem as NPublicKey;
            var certificate = lstCertificates.SelectedItem == null ? null : lstCertificates.SelectedItem as NCertificate;

            var stringBuilder = new StringBuilder();

            if (provider == null)
                stringBuilder.Append(Resources.ProviderDllShouldBeSelected).Append(Environment.NewLine);

            if (string.IsNullOrEmpty(txtPassword.Text))
                stringBuilder.Append(Resources.PasswordMustBeProvided).Append(Environment.NewLine);

            if (slot == null)
                stringBuilder.Append(Resources.SlotInfoMustBeSelected).Append(Environment.NewLine);

            if (certificate == null)
                stringBuilder.Append(Resources.CertificateMustBeSelected).Append(Environment.NewLine);

            if (privateKey == null)
                stringBuilder.Append(Resources.PrivateKeyMustBeSelected).Append(Environment.NewLine);

            if (publicKey == null)
                stringBuilder.Append(Resources.PublicKeyMustBeSelected).Append(Environment.NewLine);

            // Any appended message means at least one selection or the password is missing, so
            // e.Continue = false keeps the wizard on this step.
            if (stringBuilder.Length > 0)
            {
                MessageBox.Show(stringBuilder.ToString(), Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);                
                e.Continue = false;
                return;
            }

            // Runs before the registration is filled. If it throws, for example when the machine
            // stores cannot be opened for writing, the variable is not updated.
            ImportRootCertificates(certificate.SignerCertificate);

            var eImzaReg = Wizard.GetVariable<TBLEIMZAREG>("eImzaReg");
            // Convert.ToInt16 throws OverflowException for handle or slot values outside
            // -32768..32767.
            eImzaReg.CERTIFICATE_HANDLE = Convert.ToInt16(certificate.HandleId);
            eImzaReg.SEAL_LIBRARY = provider.Path;
            // Only the AES-encrypted form of the password is stored. The plain text stays in the
            // text box.
            eImzaReg.SEAL_PASSWORD = NCipherUtility.Encrypt<System.Security.Cryptography.AesManaged>(txtPassword.Text);
            eImzaReg.PRIVATEKEY_HANDLE = Convert.ToInt16(privateKey.HandleId);
            eImzaReg.PUBLICKEY_HANDLE = Convert.ToInt16(publicKey.HandleId);
            eImzaReg.SLOTID = Convert.ToInt16(slot.SlotId);
            Wizard.SetVariable("eImzaReg", eImzaReg);
        }

        #region Implementations

        /// <summary>
        /// Adds a library chosen by the user to the provider list. It is added only when
        /// NDevice.GetLibraryInfo returns info for it and its path is not already listed.
        /// </summary>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            if(openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Falls back to a new list when nothing is bound yet, so the first user-chosen
                // library can still be shown.
                var providerDlls = cmbProviderDlls.DataSource as List<ProviderDll> ?? new List<ProviderDll>();
                var libraryInfo = NDevice.GetLibraryInfo(openFileDialog.FileName);

                // The new entry is put first in the list, and the two branches give the same
                // result on an empty list.
                if(libraryInfo != null && !providerDlls.Any(t => t.Path.Equals(openFileDialog.FileName, StringComparison.InvariantCultureIgnoreCase)))
                {
                    if (providerDlls.Count > 0)
                        providerDlls.Insert(0, new ProviderDll { Path = openFileDialog.FileName, ProviderName = libraryInfo.Description });
                    else
                        providerDlls.Add(new ProviderDll { Path = openFileDialog.FileName, ProviderName = libraryInfo.Description });

                    // Setting DataSource to the same list instance again would not refresh the
                    // combo, so the binding is cleared and then set again.
                    cmbProviderDlls.DataSource = null;
                    cmbProviderDlls.DisplayMember = "DisplayValue";
                    cmbProviderDlls.DataSource = providerDlls;
                }
            }
        }

        /// <summary>
        /// Shows the slots of the selected library. A library that is not yet in the cache is
        /// queried on the UI thread without a wait dialog.
        /// </summary>
        private void cmbProviderDlls_SelectedIndexChanged(object sender, EventArgs e)
        {
            var providerDllItem = cmbProviderDlls.SelectedItem as ProviderDll;

            if (providerDllItem == null)
                return;

            // A password from the library's registry entry replaces the typed one. An empty
            // registry password keeps what the user typed.
            if(!string.IsNullOrEmpty(providerDllItem.Password))
                txtPassword.Text = providerDllItem.Password;

            // A key with a null value is treated the same as a missing key, so a failed or cleared
            // lookup is retried on the next selection.
            if (!_deviceInfoList.ContainsKey(providerDllItem.Path) || _deviceInfoList[providerDllItem.Path] == null)
            {
                var response = NDevice.GetDeviceInfo(providerDllItem.Path, txtPassword.Text);

                if (response.ResultCode == ResultCodes.Success)
                {
                    _deviceInfoList[providerDllItem.Path] = response.DeviceInfo;
                }
                else
                {
                    MessageBox.Show(response.ResultMessage, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            ListDeviceInfo(_deviceInfoList[providerDllItem.Path]);
        }

        /// <summary>
        /// Fetches device info with the typed password and lists its slots without caching it. An
        /// empty password, a Fail result or an empty slot list each stop with an error message.
        /// </summary>
        private void GetDeviceInfo(string libraryPath)
        {
            if (string.IsNullOrEmpty(txtPassword.Text))
            {
                MessageBox.Show(Resources.PasswordMustBeProvided, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var response = NDevice.GetDeviceInfo(libraryPath, txtPassword.Text);

            // Only ResultCodes.Fail is treated as an error here. Any other code goes on to the
            // slot check.
            if (response.ResultCode == ResultCodes.Fail)
            {
                MessageBox.Show(Resources.ErrorOnGettingDeviceInfo + Environment.NewLine + response.ResultMessage,
                    Resources.Error,MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (response.DeviceInfo.Slots == null || response.DeviceInfo.Slots.Count == 0)
            {
                MessageBox.Show(Resources.CouldNotAccessToDevice, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ListDeviceInfo(response.DeviceInfo);
        }

        /// <summary>
        /// Rebinds the slot combo to the device's slots.
        /// </summary>
        private void ListDeviceInfo(DeviceInfo deviceInfo)
        {
            // The binding is cleared first so that the combo refreshes even when the same list is
            // bound again. Because binding comes before the check, a null or empty slot list
            // clears the combo before the error is shown.
            cmbSlot.DataSource = null;
            cmbSlot.DisplayMember = "DisplayValue";
            cmbSlot.DataSource = deviceInfo.Slots;

            if (deviceInfo.Slots == null || deviceInfo.Slots.Count == 0)
            {
                MessageBox.Show(Resources.CouldNotAccessToDevice, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void cmbSlot_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetSlotInfo();
        }

        /// <summary>
        /// Skips the step at once when the EFatura feature is absent or SealUsage is false.
        /// Otherwise it reloads registry info and device info each time the step is entered.
        /// </summary>
        private void CertificateInstallerStep_Entered(object sender, EventArgs e)
        {
            var value = Wizard.GetVariable<bool>("SealUsage");
            if (SharpSetup.Base.MsiConnection.Instance.Features["EFatura"].State == FeatureState.Absent || !value)
            {
                Wizard.ContinueMove();
                return;
            }
            LoadDeviceInfo();            
        }

        /// <summary>
        /// Reads the registry info, then builds the provider list.
        /// </summary>
        private void LoadDeviceInfo()
        {
            var temelsetInfoResult = NRegistry.GetTemelsetInfo();
            if (temelsetInfoResult != null)
            {
                // A null result keeps any registry info loaded earlier.
                _registryInfo = temelsetInfoResult.RegistryInfo;
            }

            LoadProviderDlls();
            // Reads true only if binding the provider list selected a library and that selection
            // filled the slot combo.
            SlotsRetrived = cmbSlot.Items.Count > 0;
        }

        /// <summary>
        /// Reloads the selected slot's contents after checking that a library is selected and a
        /// password is entered.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            var provider = cmbProviderDlls.SelectedItem as ProviderDll;

            if (provider == null)
            {
                MessageBox.Show(Resources.ProviderDllShouldBeSelected, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (string.IsNullOrEmpty(txtPassword.Text))
            {
                MessageBox.Show(Resources.PasswordMustBeProvided, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            GetSlotInfo();
        }

        /// <summary>
        /// Fills the certificate and key lists for the selected slot. If the cached slot already
        /// has signer certificates, they are shown at once. Otherwise the slot is fetched in the
        /// background with the registry or typed password.
        /// </summary>
        private void GetSlotInfo()
        {
            var item = cmbSlot.SelectedItem as NSlot; 
            var provider = cmbProviderDlls.SelectedItem as ProviderDll;

            if (item == null || provider == null)
                return;

            // A library with no cache entry skips the fast path below.
            var info = _deviceInfoList.ContainsKey(provider.Path) ? _deviceInfoList[provider.Path] : null;

            if (info != null)
            {
                var idx = info.Slots.FindIndex(t => t.SlotId == item.SlotId);
                if (idx >= 0)
                {
                    var slot = info.Slots[idx];

                    // A cached slot with no signer certificates counts as not loaded, so it is
                    // fetched again.
                    if (slot.SignerCertificates != null && slot.SignerCertificates.Count > 0)
                    {
                        pnlDeviceInfo.Enabled = true;
                        lstCertificates.DisplayMember ="DisplayValue";
                        lstPrivateKeys.DisplayMember ="DisplayValue";
                        lstPublicKeys.DisplayMember = "DisplayValue";

                        lstCertificates.DataSource = slot.SignerCertificates;
                        lstPrivateKeys.DataSource = slot.SignerPrivateKeys;
                        lstPublicKeys.DataSource = slot.SignerPublicKeys;

                        return;
                    }
                }
            }

            // Finds the registry entry that matches both slot id and library path. DefaultIfEmpty
            // supplies an empty entry, so First never throws and Password is simply empty.
            var reginfo = _registryInfo.EFaturaRegistryInfos.Where(t => t.SlotId == item.SlotId && t.LibraryPath.Equals(provider.Path, StringComparison.InvariantCultureIgnoreCase)).DefaultIfEmpty(new NEFaturaRegistryInfo()).First();
            
            if (!string.IsNullOrEmpty(reginfo.Password))
                txtPassword.Text = reginfo.Password;
            
            // Without a password the slot is not queried, and the lists keep their previous
            // contents.
            if (string.IsNullOrEmpty(txtPassword.Text))
                return;

            CreateBackgroundWorker(
                () =>
                {
                    var response = NDevice.GetSlotInfo(provider.Path, txtPassword.Text, item.SlotId);

                    return response;
                },
                response =>
                {
                    // A failed fetch clears and disables the three lists, so no selection is left
                    // over from an earlier slot.
                    if (response.ResultCode == ResultCodes.Fail)
                    {
                        lstCertificates.DataSource = null;
                        lstPrivateKeys.DataSource = null;
                        lstPublicKeys.DataSource = null;
                        pnlDeviceInfo.Enabled = false;

                        MessageBox.Show(Resources.ErrorOnGettingDeviceInfo + Environment.NewLine + response.ResultMessage, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The cache is read again inside the callback. The fetched slot is stored and
                    // shown only when the library's cached device info still holds a slot with
                    // this id.
                    info = _deviceInfoList.ContainsKey(provider.Path) ? _deviceInfoList[provider.Path] : null;

                    if (info != null)
                    {
                        var index = info.Slots.FindIndex(t => t.SlotId == item.SlotId);
                        if (index < 0)
                            return;

                        // Replacing the cached slot means the next selection of this slot takes
                        // the fast path, as long as it has signer certificates.
                        info.Slots[index] = response.Slot;
                        
                        pnlDeviceInfo.Enabled = true;
                        lstCertificates.DisplayMember = "DisplayValue";
                        lstPrivateKeys.DisplayMember = "DisplayValue";
                        lstPublicKeys.DisplayMember = "DisplayValue";

                        lstCertificates.DataSource = response.Slot.SignerCertificates;
                        lstPrivateKeys.DataSource = response.Slot.SignerPrivateKeys;
                        lstPublicKeys.DataSource = response.Slot.SignerPublicKeys;
                    }
                },
                Resources.WaitMsgGettingSlotInfo);
        }

        /// <summary>
        /// Runs dowork on a worker thread and callback on the UI thread, showing a modal wait
        /// dialog with dialogInfo meanwhile. Because ShowDialog blocks, the caller resumes only
        /// after the dialog has closed.
        /// </summary>
        public void CreateBackgroundWorker<T>(Func<T> dowork, Action<T> callback, string dialogInfo)
        {
            // The dialog is centered on this step when the step is visible and on the screen
            // otherwise.
            var dialog = new PleaseWaitDialog(dialogInfo)
            {
                StartPosition = Visible ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen
            };

            var backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += (sender, args) =>
                                           {
                                               var result = dowork();
                                               // Invoke runs the callback on the UI thread and
                                               // waits for it, so the dialog closes only after the
                                               // callback has finished. An exception thrown by the
                                               // callback propagates back into DoWork.
                                               Invoke(callback, result);
                                               dialog.DialogResult = DialogResult.OK;
                                           };
            backgroundWorker.RunWorkerCompleted += (sender, args) =>
                                           {
                                               // On success the dialog has already been closed in
                                               // DoWork. Only an exception from dowork or from the
                                               // callback reaches the code below, which closes the
                                               // dialog and shows the message; in that case the
                                               // callback may not have run.
                                               if (args.Error == null)
                                                   return;
                                               dialog.DialogResult = DialogResult.Cancel;
                                               MessageBox.Show(args.Error.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                           };
            backgroundWorker.RunWorkerAsync();
            dialog.ShowDialog(this);
        }

        /// <summary>
        /// Fetches the selected library's device info again and replaces its cache entry. On
        /// success the slot combo is rebuilt from the fresh slots. An empty slot list is reported
        /// and leaves the cache as it was.
        /// </summary>
        private void btnRefreshSlot_Click(object sender, EventArgs e)
        {
            var info = cmbProviderDlls.SelectedItem as ProviderDll;

            if (info == null)
            {
                MessageBox.Show(Resources.ProviderDllShouldBeSelected, Resources.Error, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }

            CreateBackgroundWorker(
                () =>
                    {
                        // The device info is requested with a null password, not the typed one.
                        var response = NDevice.GetDeviceInfo(info.Path, null);
                        return response;
                    },
                response =>
                    {
                        if (response.ResultCode == ResultCodes.Success)
                        {
                            if (response.DeviceInfo.Slots == null || response.DeviceInfo.Slots.Count == 0)
                            {
                                MessageBox.Show(Resources.CouldNotAccessToDevice, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            if (!_deviceInfoList.ContainsKey(info.Path))
                            {
                                _deviceInfoList.Add(info.Path, response.DeviceInfo);
                            }
                            else
                            {
                                _deviceInfoList[info.Path] = response.DeviceInfo;
                            }

                            ListDeviceInfo(response.DeviceInfo);
                        }
                        else
                            MessageBox.Show(response.ResultMessage, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    },
                Resources.WaitMsgGettingDeviceInfo);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Puts the CA certificates of the signer's chain into the local machine trust stores when
        /// the chain does not already build.
        /// </summary>
        private void ImportRootCertificates(X509Certificate2 signerCertificate)
        {
            // Revocation is not checked. With NoFlag, any other chain problem, such as an
            // untrusted root, makes Build return false.
            var chain = new X509Chain
            {
                ChainPolicy =
                {
                    RevocationFlag = X509RevocationFlag.EntireChain,
                    RevocationMode = X509RevocationMode.NoCheck,
                    UrlRetrievalTimeout = new TimeSpan(0, 0, 30),
                    VerificationFlags = X509VerificationFlags.NoFlag
                }
            };
            // A chain that already builds needs no import. An empty chain gives nothing to import.
            if (chain.Build(signerCertificate) || chain.ChainElements.Count <= 0)
                return;

            // Keeps only chain certificates whose basic constraints extension marks them as a CA,
            // so the end-entity signer certificate is left out.
            var rootCertificates = from chainElement in chain.ChainElements.Cast<X509ChainElement>()
                                   let extensions = from X509Extension extension in chainElement.Certificate.Extensions select new { chainElement, extension }
                                   from ca in extensions
                                   where ca.extension is X509BasicConstraintsExtension && ((X509BasicConstraintsExtension)ca.extension).CertificateAuthority
                                   select ca.chainElement.Certificate;

            // Materializes the query once, so it is not re-run by Any and by the loop.
            var rootCerts = rootCertificates as X509Certificate2[] ?? rootCertificates.ToArray();

            if (!rootCerts.Any())
                return;

            // Opening LocalMachine stores for writing needs administrative rights; otherwise Open
            // throws.
            var certificateStore = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
            certificateStore.Open(OpenFlags.ReadWrite);
            var intermediateStore = new X509Store(StoreName.CertificateAuthority, StoreLocation.LocalMachine);
            intermediateStore.Open(OpenFlags.ReadWrite);

            // Self-issued certificates (Subject equals Issuer) go to the Root store and the rest
            // to the intermediate CA store. For example, in a chain of signer, issuing CA and
            // root, the root goes to Root and the issuing CA goes to intermediate.
            foreach (var rootCertificate in rootCerts)
                (rootCertificate.Subject == rootCertificate.Issuer ? certificateStore : intermediateStore).Add(rootCertificate);

            // The stores are closed only after every certificate has been added. If an Add throws,
            // these calls are not reached.
            certificateStore.Close();
            intermediateStore.Close();
        }

        #endregion
        #endregion
    }
}
