/*
 * Page model that lists the project and item template folders for each editor edition that the
 * bundle reports as installed and whose feature is requested for local install. On Next it stores
 * the chosen folders as bootstrapper variables. Each entry is a TemplateItemViewModel that calls
 * back into PathChanged whenever one of its paths changes, and PathChanged decides whether Next is
 * enabled. The list is rebuilt each time the page is selected. Only the 2012 entries affect the
 * Next button and whether the page is offered.
 */
using System.Collections.ObjectModel;
using Dorlevel.Common.Setup.Burn;
using Dorlevel.Common.Setup.UI.Pages;
using System;
using System.Linq;
using Dorlevel.Common.Setup.Contracts;

namespace Dorlevel.Services.Setup.BA.Pages
{
    public class TemplatesPageViewModel : WizardViewModelBase
    {
        public TemplatesPageViewModel(NBootstrapperApplication bootstrapper)
            : base(bootstrapper)
        {
        }

        /// <summary>
        /// The bound list of entries. Initialize replaces it as a whole, and the setter raises a
        /// change so the view rebinds.
        /// </summary>
        private ObservableCollection<TemplateItemViewModel> _templateItems;
        /// <summary>
        /// There is one field per edition. Null means that edition got no entry. Next and
        /// PathChanged test these fields, not the list.
        /// </summary>
        private TemplateItemViewModel _vs2013;
        private TemplateItemViewModel _wde2013;
        private TemplateItemViewModel _vs2012;
        private TemplateItemViewModel _wde2012;

        public override string PageTitle
        {
            get { return "Visual Studio Şablon Konumları"; }
        }

        public ObservableCollection<TemplateItemViewModel> TemplateItems
        {
            get { return _templateItems; }
            set
            {
                _templateItems = value;
                RaisePropertyChanged(() => TemplateItems);
            }
        }

        /// <summary>
        /// Builds the list from scratch. An edition gets an entry only when two conditions hold:
        /// the bundle reports it installed, and its feature is requested for local install. Single
        /// throws unless exactly one feature matches the Id. The new entry is then given the
        /// bundle's default project and item folders.
        /// </summary>
        private void Initialize()
        {
            TemplateItems = new ObservableCollection<TemplateItemViewModel>();

            if (Dorlevel.Services.Setup.BA.DorlevelServicesSetupBundle.IsVisualStudio2013Installed())
            {
                if (Bootstrapper.Features.Where(f => f.Id == "Vs2013Feature").Single().RequestState == InstallState.Local)
                {
                    _vs2013 = new TemplateItemViewModel(Bootstrapper, "VS 2013", this);
                    _vs2013.ProjectTemplatesLocation = DorlevelServicesSetupBundle.GetVs2013ProjectTemplatesLocation();
                    _vs2013.ItemTemplatesLocation = DorlevelServicesSetupBundle.GetVs2013ItemTemplatesLocation();
                    TemplateItems.Add(_vs2013);
                }
            }
            if (Services.Setup.BA.DorlevelServicesSetupBundle.IsVisualStudio2012Installed())
            {
                if (Bootstrapper.Features.Where(f => f.Id == "Vs2012Feature").Single().RequestState == InstallState.Local)
                {
                    _vs2012 = new TemplateItemViewModel(Bootstrapper, "VS 2012", this);
                    // Assigning each path fires the entry's callback into PathChanged. At the
                    // first assignment the item path is still unset, so Next is briefly disabled.
                    // The call at the end of Initialize settles the final state.
                    _vs2012.ProjectTemplatesLocation = DorlevelServicesSetupBundle.GetVs2012ProjectTemplatesLocation();
                    _vs2012.ItemTemplatesLocation = DorlevelServicesSetupBundle.GetVs2012ItemTemplatesLocation();
                    TemplateItems.Add(_vs2012);
                }
            }
            if (Services.Setup.BA.DorlevelServicesSetupBundle.IsVWD2013Installed())
            {
                if (Bootstrapper.Features.Where(f => f.Id == "Wde2013Feature").Single().RequestState == InstallState.Local)
                {
                    _wde2013 = new TemplateItemViewModel(Bootstrapper, "WDE 2013", this);
                    _wde2013.ProjectTemplatesLocation = DorlevelServicesSetupBundle.GetWde2013ProjectTemplatesLocation();
                    _wde2013.ItemTemplatesLocation = DorlevelServicesSetupBundle.GetWde2013ItemTemplatesLocation();
                    TemplateItems.Add(_wde2013);
                }
            }
            if (Services.Setup.BA.DorlevelServicesSetupBundle.IsVWD2012Installed())
            {
                if (Bootstrapper.Features.Where(f => f.Id == "Wde2012Feature").Single().RequestState == InstallState.Local)
                {
                    _wde2012 = new TemplateItemViewModel(Bootstrapper, "WDE 2012", this);
                    _wde2012.ProjectTemplatesLocation = DorlevelServicesSetupBundle.GetWde2012ProjectTemplatesLocation();
                    _wde2012.ItemTemplatesLocation = DorlevelServicesSetupBundle.GetWde2012ItemTemplatesLocation();
                    TemplateItems.Add(_wde2012);
                }
            }
            // Re-evaluates once every entry is in place. For example, when no 2012 entry exists,
            // Next is enabled.
            PathChanged();
        }
        /// <summary>
        /// A project and item variable pair is written only for editions that have an entry.
        /// Editions without one leave their variables untouched.
        /// </summary>
        protected override void Next()
        {
            if (_vs2013 != null)
            {
                Bootstrapper.SetStringVariable("Vs2013ProjectTemplatesLocation", _vs2013.ProjectTemplatesLocation);
                Bootstrapper.SetStringVariable("Vs2013ItemTemplatesLocation", _vs2013.ItemTemplatesLocation);
            }
            if (_vs2012 != null)
            {
                Bootstrapper.SetStringVariable("Vs2012ProjectTemplatesLocation", _vs2012.ProjectTemplatesLocation);
                Bootstrapper.SetStringVariable("Vs2012ItemTemplatesLocation", _vs2012.ItemTemplatesLocation);
            }
            if (_wde2013 != null)
            {
                Bootstrapper.SetStringVariable("Wde2013ProjectTemplatesLocation", _wde2013.ProjectTemplatesLocation);
                Bootstrapper.SetStringVariable("Wde2013ItemTemplatesLocation", _wde2013.ItemTemplatesLocation);
            }
            if (_wde2012 != null)
            {
                Bootstrapper.SetStringVariable("Wde2012ProjectTemplatesLocation", _wde2012.ProjectTemplatesLocation);
                Bootstrapper.SetStringVariable("Wde2012ItemTemplatesLocation", _wde2012.ItemTemplatesLocation);
            }

            base.Next();
        }
        /// <summary>
        /// Next is enabled when each 2012 entry that exists has both paths non-empty. Example:
        /// _vs2012 null and _wde2012 with a project path but an empty item path gives false, and
        /// filling in the item path gives true. The 2013 entries are not checked.
        /// </summary>
        public void PathChanged()
        {
            if ((_vs2012 == null || (!string.IsNullOrEmpty(_vs2012.ItemTemplatesLocation) && !string.IsNullOrEmpty(_vs2012.ProjectTemplatesLocation))) && (_wde2012 == null || (!string.IsNullOrEmpty(_wde2012.ItemTemplatesLocation) && !string.IsNullOrEmpty(_wde2012.ProjectTemplatesLocation))))
            {
                NextButtonEnabled = true;
                return;
            }
            NextButtonEnabled = false;
        }

        /// <summary>
        /// The entries are rebuilt on each selection, so paths edited on an earlier visit are
        /// replaced by the bundle's defaults.
        /// </summary>
        public override void PageSelected()
        {
            Initialize();
        }

        /// <summary>
        /// The page is offered when a 2012 edition is detected, whether or not its feature was
        /// requested. The 2013 checks do not count here.
        /// </summary>
        public override bool ShowInWizard()
        {
            return DorlevelServicesSetupBundle.IsVisualStudio2012Installed() || DorlevelServicesSetupBundle.IsVWD2012Installed();
        }

        /// <summary>
        /// Install mode returns true, while repair, uninstall and modify return false.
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


    }
}
