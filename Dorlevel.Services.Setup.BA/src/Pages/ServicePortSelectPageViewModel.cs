/*
 * Page model for four service ports, each with a text value and a panel in the view. The view
 * passes the panels in through SetPanels, and only visible panels count when deciding whether Next
 * is enabled. ShowInWizard collapses all four panels and then shows at most the report panel. Next
 * writes all four texts to bootstrapper variables, whether their panels are hidden or not.
 */
using System;
using System.Linq;
using Dorlevel.Common.Setup.Burn;
using Dorlevel.Common.Setup.UI.Pages;
using System.Windows.Input;
using Dorlevel.Common.Setup.Contracts;
using System.Windows.Controls;
using System.Windows;

namespace Dorlevel.Services.Setup.BA.Pages
{
    public class ServicePortSelectPageViewModel : WizardViewModelBase
    {
        /// <summary>
        /// These visibility values start Collapsed and are separate from the DockPanel fields. The
        /// Next check reads the panels, not these properties.
        /// </summary>
        public Visibility IsVisibleNtfPortText
        {
            get { return _IsVisibleNtfPortText; }
            set { _IsVisibleNtfPortText = value; RaisePropertyChanged(() => _IsVisibleNtfPortText); }
        }
        public Visibility IsVisibleDocumentPortText
        {
            get { return _IsVisibleDocumentPortText; }
            set { _IsVisibleDocumentPortText = value; RaisePropertyChanged(() => _IsVisibleDocumentPortText); }
        }
        public Visibility IsVisibleReportPortText
        {

            get { return _IsVisibleReportPortText; }
            set { _IsVisibleReportPortText = value; RaisePropertyChanged(() => _IsVisibleReportPortText); }
        }
        public Visibility IsVisibleLogPortText
        {

            get { return _IsVisibleLogPortText; }
            set { _IsVisibleLogPortText = value; RaisePropertyChanged(() => _IsVisibleLogPortText); }
        }

        
        private string _NtfPortText;
        private string _DocumentPortText;
        private string _ReportPortText;
        private string _LogPortText;
        private DockPanel _pnlNtf;
        private DockPanel _pnlDocument;
        private DockPanel _pnlReport;
        private DockPanel _pnlLog;
        private PortSelectPageViewModel _parent;
        /// <summary>
        /// The starting port texts come from the caller. A null text counts as blank in the Next
        /// check.
        /// </summary>
        public ServicePortSelectPageViewModel(NBootstrapperApplication bootstrapper, string pNtfPort, string pDocumentPort, string pReporPort , string pLogPort, PortSelectPageViewModel parent)
            : base(bootstrapper)
        {
            _parent = parent;
            _NtfPortText = pNtfPort;
            _DocumentPortText = pDocumentPort;
            _ReportPortText = pReporPort;
            _LogPortText = pLogPort;
        }

        Visibility _IsVisibleNtfPortText = Visibility.Collapsed;
        Visibility _IsVisibleDocumentPortText = Visibility.Collapsed;
        Visibility _IsVisibleReportPortText = Visibility.Collapsed;
        Visibility _IsVisibleLogPortText = Visibility.Collapsed;

        public override string PageTitle
        {
            get { return "Servis Port Ayarları"; }
        }

        public virtual string NtfPortLabelText
        {
            get { return "Ntf Servisi İçin Port Giriniz :"; }
        }
        public string NtfPortText
        {
            get
            {
                return _NtfPortText;
            }
            set
            {
                _NtfPortText = value;
                // Each setter re-runs the Next check, which reads the panel fields. SetPanels must
                // therefore have run before any port text is assigned.
                CheckNextButtonEnabled();
                RaisePropertyChanged(() => _NtfPortText);
            }
        }
        public virtual string DocumentPortLabelText
        {
            get { return "Document Servisi İçin Port Giriniz :"; }
        }
        public string DocumentPortText
        {
            get
            {
                return _DocumentPortText;
            }
            set
            {
                _DocumentPortText = value;
                CheckNextButtonEnabled();
                RaisePropertyChanged(() => _DocumentPortText);
            }
        }

        public virtual string ReportPortLabelText
        {
            get { return "Rapor Servisi İçin Port Giriniz :"; }
        }
        public string ReportPortText
        {
            get
            {
                return _ReportPortText;
            }
            set
            {
                _ReportPortText = value;
                CheckNextButtonEnabled();
                RaisePropertyChanged(() => _ReportPortText);
            }
        }

        public virtual string LogPortLabelText
        {
            get { return "Log Servisi İçin Port Giriniz :"; }
        }
        public string LogPortText
        {
            get
            {
                return _LogPortText;
            }
            set
            {
                _LogPortText = value;
                CheckNextButtonEnabled();
                RaisePropertyChanged(() => _LogPortText);
            }
        }
        public ICommand ItemTemplatesCommand { get; private set; }

        /// <summary>
        /// Takes the view's panels. The Next check reads their Visibility, and ShowInWizard writes
        /// it.
        /// </summary>
        public void SetPanels(DockPanel pnlNtf, DockPanel pnlDocument, DockPanel pnlReport, DockPanel pnlLog)
        {
            _pnlNtf = (DockPanel)pnlNtf;
            _pnlDocument = (DockPanel)pnlDocument;
            _pnlReport = (DockPanel)pnlReport;
             _pnlLog = (DockPanel)pnlLog;
        }
        protected override void Next()
        {

            // All four values are stored even when their panel is hidden. A hidden port carries
            // whatever text it was given at construction.
            Bootstrapper.SetStringVariable("NTFPortText", NtfPortText);
            Bootstrapper.SetStringVariable("DocumentPortText", DocumentPortText);
            Bootstrapper.SetStringVariable("ReportPortText", ReportPortText);
            Bootstrapper.SetStringVariable("LogPortText", LogPortText);

            base.Next();
        }

        /// <summary>
        /// Moves forward without storing any port variable.
        /// </summary>
        protected void NextWithOutSetProperty()
        {

            base.Next();
        }

        public override void PageSelected()
        {
            CheckNextButtonEnabled();
        }

        /// <summary>
        /// Next is disabled as soon as any visible panel has blank text. Example: with the report
        /// panel visible and ReportPortText set to a single space, Next is disabled. A hidden log
        /// panel with empty LogPortText does not block it.
        /// </summary>
        private void CheckNextButtonEnabled()
        {
            if((_pnlNtf.Visibility == Visibility.Visible && string.IsNullOrWhiteSpace(NtfPortText)) || (_pnlDocument.Visibility == Visibility.Visible && string.IsNullOrWhiteSpace(DocumentPortText)) || (_pnlReport.Visibility == Visibility.Visible && string.IsNullOrWhiteSpace(ReportPortText)) || (_pnlLog.Visibility == Visibility.Visible && string.IsNullOrWhiteSpace(LogPortText)))
                NextButtonEnabled = false;
            else
                NextButtonEnabled = true;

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
        /// This check also changes the view. Every panel is collapsed first, so nothing visible
        /// remains from an earlier call. The report panel alone is then shown when
        /// "reportServiceFeature" is requested for local install, and that is the only case that
        /// returns true. Uninstall always gives false. Single throws unless exactly one feature has
        /// that Id.
        /// </summary>
        public override bool ShowInWizard()
        {
            bool j = false;

            _pnlNtf.Visibility = Visibility.Collapsed;
            _pnlDocument.Visibility = Visibility.Collapsed;
            _pnlReport.Visibility = Visibility.Collapsed;
            _pnlLog.Visibility = Visibility.Collapsed;


            if (Bootstrapper.InstallMode != InstallMode.Uninstall)
            {
                if (Bootstrapper.Features.Where(f => f.Id == "reportServiceFeature").Single().RequestState == InstallState.Local)
                {
                   
                    _pnlReport.Visibility = Visibility.Visible;
                    j = true;
                }

             }
            else
            {
                j = false;
            }

            return j;
            
        }
    }
}
