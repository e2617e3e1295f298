/*
 * Fills the finish page of a setup wizard with the result of the run. When the wizard selects the
 * page, PageSelected reads Succeeded, Cancelled and InstallMode from the bootstrapper. It then
 * sets the title, the subtitle and the two large-image visibilities through property setters, and
 * each setter raises a change notification so bound views refresh. Success needs Succeeded set and
 * Cancelled clear; any other combination takes the failure path. Mode-specific subtitles embed the
 * bundle's package name, obtained from GetPackageName.
 */
using System;
using System.Windows;
using Dorlevel.Common.Setup.Burn;
using Dorlevel.Common.Setup.Contracts;

namespace Dorlevel.Common.Setup.UI.Pages
{
    public class FinishPageViewModel : WizardViewModelBase
    {
        /// <summary>
        /// Until PageSelected runs, both image fields hold the enum default, Visible, so both
        /// images would show, and both text fields are null.
        /// </summary>
        private Visibility _okLargeImageVisibility;
        private Visibility _errorLargeImageVisibility;
        private string _pageTitle;
        private string _subTitle;

        /// <summary>
        /// Settable because PageSelected fills it from the outcome.
        /// </summary>
        public override string PageTitle
        {
            get { return _pageTitle; }
            set
            {
                _pageTitle = value;
                // The notification is raised on every assignment, even when the value is
                // unchanged, so the view always rebinds after PageSelected.
                RaisePropertyChanged(() => PageTitle);
            }
        }

        public string Subtitle
        {
            get { return _subTitle; }
            set
            {
                _subTitle = value;
                RaisePropertyChanged(() => Subtitle);
            }
        }

        public Visibility OkLargeImageVisibility
        {
            get { return _okLargeImageVisibility; }
            set
            {
                _okLargeImageVisibility = value;
                RaisePropertyChanged(() => OkLargeImageVisibility);
            }
        }

        public Visibility ErrorLargeImageVisibility
        {
            get { return _errorLargeImageVisibility; }
            set
            {
                _errorLargeImageVisibility = value;
                RaisePropertyChanged(() => ErrorLargeImageVisibility);
            }
        }

        /// <summary>
        /// The constructor only passes the bootstrapper to the base class. All displayed state
        /// stays unset until PageSelected is called.
        /// </summary>
        public FinishPageViewModel(NBootstrapperApplication bootstrapper) : base(bootstrapper)
        {
        }

        /// <summary>
        /// A cancelled run counts as a failure even when Succeeded is set, so it never shows the
        /// success page.
        /// </summary>
        public override void PageSelected()
        {
            // For example, Succeeded true with Cancelled true goes to InstallFailed, which then
            // shows the cancellation subtitle rather than a mode-specific one.
            if (Bootstrapper.Succeeded && !Bootstrapper.Cancelled)
            {
                InstallSucceeded();
            }
            else
            {
                InstallFailed();
            }
        }

        private void InstallSucceeded()
        {
            // The title is set before the mode switch, so it is filled even when the mode matches
            // no case below.
            PageTitle = "Kurulum başarılı";
            // The two images are switched together so exactly one is visible.
            OkLargeImageVisibility = Visibility.Visible;
            ErrorLargeImageVisibility = Visibility.Collapsed;
            // Any mode other than these four leaves Subtitle unchanged.
            switch (Bootstrapper.InstallMode)
            {
                case InstallMode.Install:
                    // The package name is read again in each case, and its value replaces the {0}
                    // placeholder in the mode's text.
                    Subtitle = String.Format("{0} uygulaması başarı ile yüklenmiştir", Bootstrapper.Bundle.GetPackageName());
                    break;
                case InstallMode.Modify:
                    Subtitle = String.Format("{0} uygulaması başarı ile değiştirilmiştir", Bootstrapper.Bundle.GetPackageName());
                    break;
                case InstallMode.Repair:
                    Subtitle = String.Format("{0} uygulaması başarı ile onarılmıştır", Bootstrapper.Bundle.GetPackageName());
                    break;
                case InstallMode.Uninstall:
                    Subtitle = String.Format("{0} uygulaması başarı ile kaldırılmıştır", Bootstrapper.Bundle.GetPackageName());
                    break;
            }

        }

        /// <summary>
        /// This mirrors InstallSucceeded with the image visibilities reversed: the error image is
        /// shown and the success image is collapsed.
        /// </summary>
        private void InstallFailed()
        {
            PageTitle = "Kurulum başarısız";
            OkLargeImageVisibility = Visibility.Collapsed;
            ErrorLargeImageVisibility = Visibility.Visible;
            // Cancellation takes precedence over the mode-specific failure text.
            if (Bootstrapper.Cancelled)
            {
                // The cancellation text is fixed and does not include the package name, unlike
                // every mode-specific failure message below.
                Subtitle = "Kurulumu işlemi kullanıcı tarafından iptal edilmiştir";
            }
            else
            {
                // Any mode other than these four leaves Subtitle unchanged.
                switch (Bootstrapper.InstallMode)
                {
                    case InstallMode.Install:
                        Subtitle = String.Format("{0} uygulaması yüklenemedi", Bootstrapper.Bundle.GetPackageName());
                        break;
                    case InstallMode.Modify:
                        Subtitle = String.Format("{0} uygulaması değiştirilemedi", Bootstrapper.Bundle.GetPackageName());
                        break;
                    case InstallMode.Repair:
                        Subtitle = String.Format("{0} uygulaması onarılamadı", Bootstrapper.Bundle.GetPackageName());
                        break;
                    case InstallMode.Uninstall:
                        Subtitle = String.Format("{0} uygulaması kaldırılamadı", Bootstrapper.Bundle.GetPackageName());
                        break;
                }
            }
        }
    }
}
