/*
 * Lets the user choose the SSO service address that the installer stores. A search sends a UDP
 * discovery probe for the SSO contract on a worker task and lists each net.tcp endpoint it finds,
 * with UI changes sent through Dispatcher. Picking a listed service or typing an address fills
 * SsoServiceAddress and enables Next. Test and Next both probe the service, and Next also looks up
 * the STS address and writes both values into bootstrapper variables before moving on. Dispatcher
 * must be assigned by the page before a search runs.
 */
using Microsoft.Practices.Prism.Commands;
using Dorlevel.Common.Setup.Burn;
using Dorlevel.Common.Setup.Types;
using Dorlevel.Framework.SsoService.SsoContracts.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Discovery;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace Dorlevel.Common.Setup.UI.Pages
{

    public class SsoConfigurationViewModel : WizardViewModelBase
    {
        public SsoConfigurationViewModel(NBootstrapperApplication bootstrapper)
            : base(bootstrapper)
        {
            this._ssoServices = new ObservableCollection<SsoConfigurationItemViewModel>();
            this.SearchCommand = new DelegateCommand(() => this.SearchSsoService());
            this.TestCommand = new DelegateCommand(() => this.TestSsoService());
            // Next stays disabled until an address is typed or a service is picked.
            // TestButtonEnabled keeps its default false until a listed service is selected.
            this.NextButtonEnabled = false;
            this.ProgressVisibility = Visibility.Collapsed;
            this.SsoServicesVisibility = Visibility.Collapsed;
            this.SearchButtonEnabled = true;
        }

        /// <summary>
        /// Runs synchronously on the UI thread. A reachable service still fails when the bundle
        /// requires SSO web login and the service returns no STS address; otherwise a message box
        /// reports success or failure.
        /// </summary>
        private void TestSsoService()
        {
            if (SsoServiceManager.TestSsoService(this.SsoServiceAddress))
            {
                if (Bootstrapper.Bundle.RequiresSsoWebLogin() && string.IsNullOrWhiteSpace(SsoServiceManager.GetStsAddress(this.SsoServiceAddress)))
                {
                    MessageBox.Show("SSO servisine kayıtlı STS adresi bulunamadı. Bu uygulamanın çalışabilmesi için Dorlevel STS kurulumu zorunludur", "SSO", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                MessageBox.Show("Sso bağlantısı başarılı", "SSO", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                MessageBox.Show("Sso servisine bağlanılamadı", "SSO", MessageBoxButton.OK, MessageBoxImage.Error);
            }

        }

        /// <summary>
        /// Returns at once; the search itself runs on a worker task.
        /// </summary>
        private void SearchSsoService()
        {
            Task.Factory.StartNew(() => FindSsoService());
        }

        /// <summary>
        /// Body of the worker task. The first dispatched block clears the list and shows progress.
        /// The finally block always hides progress and re-enables Search, including after the early
        /// return when nothing is found and after an exception.
        /// </summary>
        private void FindSsoService()
        {
            Dispatcher.Invoke(() =>
            {
                this.ProgressVisibility = Visibility.Visible;
                this.SsoServicesVisibility = Visibility.Collapsed;
                this.SearchButtonEnabled = false;
                this.SsoServices.Clear();
            });
            try
            {
                DiscoveryClient discoveryClient = new DiscoveryClient(new UdpDiscoveryEndpoint());
                // Find blocks until the discovery search completes and returns the endpoints
                // advertising the ISsoServiceImpl contract.
                Collection<EndpointDiscoveryMetadata> oEndpoints = discoveryClient.Find(new FindCriteria(typeof(ISsoServiceImpl))).Endpoints;
                discoveryClient.Close();
                List<string> addresses = new List<string>();
                if (oEndpoints.Count > 0)
                {
                    foreach (EndpointDiscoveryMetadata customServerDetail in oEndpoints)
                    {
                        string address = customServerDetail.Address.Uri.ToString();
                        if (address.ToLower().StartsWith("net.tcp://"))
                        {
                            addresses.Add(address.Substring(10));
                        }
                    }
                }
                // Covers both no endpoints at all and endpoints that were all not net.tcp.
                if (addresses.Count == 0)
                {
                    MessageBox.Show("Ağınızda aktif bir Sso Servisi bulunamadı. Servis adresini biliyorsanız manuel olarak girebilirsiniz", "Sso servisi bulunamadı", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                Dispatcher.Invoke(() =>
                {
                    this.SsoServicesVisibility = Visibility.Visible;
                    // Items are added on the UI thread because the collection is bound to the
                    // view.
                    addresses.ForEach(a => this.SsoServices.Add(new SsoConfigurationItemViewModel(a)));
                });
            }
            catch(Exception ex)
            {
                Dispatcher.Invoke(()=> 
                { MessageBox.Show(ex.Message, "Hata", MessageBoxButton.OK, MessageBoxImage.Error); });
            }
            finally
            {
                Dispatcher.Invoke(() =>
                {
                    this.ProgressVisibility = Visibility.Collapsed;
                    this.SearchButtonEnabled = true;
                });
            }
        }



        public override string PageTitle
        {
            get { return "Sso Servis Adresi"; }
        }


        public string SsoServiceListText
        {
            get
            {
                return "Yerel ağınızda bulunan SSO servisleri";
            }
        }

        public string SearchButtonText
        {
            get
            {
                return "Ara";
            }
        }

        public string TestButtonText
        {
            get
            {
                return "Kontrol Et";
            }
        }
        private string _ssoServiceAddress;

        public string SsoServiceAddress
        {
            get
            {
                return _ssoServiceAddress;
            }
            // Whether the address is typed or copied from SelectedSsoService, Next is enabled only
            // for a non-blank value; for example, three spaces keep it disabled.
            set
            {
                _ssoServiceAddress = value;
                this.NextButtonEnabled = !string.IsNullOrWhiteSpace(_ssoServiceAddress);
                RaisePropertyChanged(() => SsoServiceAddress);
            }
        }



        private ObservableCollection<SsoConfigurationItemViewModel> _ssoServices;

        public ObservableCollection<SsoConfigurationItemViewModel> SsoServices
        {
            get
            {
                return _ssoServices;
            }
            set
            {
                _ssoServices = value;
                RaisePropertyChanged(() => SsoServices);
            }
        }

        private SsoConfigurationItemViewModel _selectedSsoService;

        public SsoConfigurationItemViewModel SelectedSsoService
        {
            get
            {
                return _selectedSsoService;
            }
            // Picking a service copies its address, which re-evaluates Next, and enables Test.
            // Clearing the selection disables both Next and Test even if an address is still
            // typed.
            set
            {
                _selectedSsoService = value;
                if (value != null)
                {
                    this.SsoServiceAddress = value.ServiceAddress;
                    this.NextButtonEnabled = true;
                    this.TestButtonEnabled = true;
                }
                else
                {
                    this.NextButtonEnabled = false;
                    this.TestButtonEnabled = false;
                }
                RaisePropertyChanged(() => SelectedSsoService);
            }
        }

        private Visibility _ssoServicesVisibility;

        public Visibility SsoServicesVisibility
        {
            get
            {
                return _ssoServicesVisibility;
            }
            set
            {
                _ssoServicesVisibility = value;
                RaisePropertyChanged(() => SsoServicesVisibility);
            }
        }

        private Visibility _progressVisibility;

        public Visibility ProgressVisibility
        {
            get
            {
                return _progressVisibility;
            }
            set
            {
                _progressVisibility = value;
                RaisePropertyChanged(() => ProgressVisibility);
            }
        }

        private bool _searchButtonEnabled;
        public bool SearchButtonEnabled
        {
            get
            {
                return _searchButtonEnabled;
            }
            set
            {
                _searchButtonEnabled = value;
                RaisePropertyChanged(() => SearchButtonEnabled);
            }
        }

        private bool _testButtonEnabled;
        public bool TestButtonEnabled
        {
            get
            {
                return _testButtonEnabled;
            }
            set
            {
                _testButtonEnabled = value;
                RaisePropertyChanged(() => TestButtonEnabled);
            }
        }

        public ICommand SearchCommand { get; protected set; }
        public ICommand TestCommand { get; protected set; }

        internal Dispatcher Dispatcher { get; set; }

        /// <summary>
        /// Tests the service again before leaving the page and stays on the page if it is
        /// unreachable. A blank STS address only shows a message: navigation still continues and
        /// StsLoginAddress is stored empty.
        /// </summary>
        protected override void Next()
        {
            string stsAddress = "";
            if (!SsoServiceManager.TestSsoService(this.SsoServiceAddress))
            {
                MessageBox.Show("SSO servisine bağlanılamadı", "SSO", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // When an override returns false, the lookup is skipped and stsAddress stays empty.
            if (IsCheckSTSAfterSSOTest())
            {
                stsAddress = SsoServiceManager.GetStsAddress(this.SsoServiceAddress);
                if (string.IsNullOrWhiteSpace(stsAddress))
                {
                    MessageBox.Show("Belirtilen sso servisine kayıtlı STS adresi bulunamadı", "SSO", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }

            // Both variables are written before base.Next runs.
            this.Bootstrapper.SetStringVariable("SsoServiceAddress", this.SsoServiceAddress);

            this.Bootstrapper.SetStringVariable("StsLoginAddress", stsAddress);
            base.Next();
        }

        /// <summary>
        /// The page is offered only when installing; repair, uninstall and modify return false.
        /// </summary>
        public override bool ShowInInstallMode()
        {
            return true;
        }

        public override bool ShowInRepairMode()
        {
            return false;
        }

        public override bool ShowInUninstallMode()
        {
            return false;
        }

        public override bool ShowInModifyMode()
        {
            return false;
        }

        /// <summary>
        /// Virtual hook read by Next; the default true makes Next fetch and check the STS address.
        /// </summary>
        public virtual bool IsCheckSTSAfterSSOTest()
        {
            return true;
        }
    }
}
