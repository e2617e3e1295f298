namespace Gui.Properties
{
    /// <summary>Strongly typed access to Properties/Resources.resx: the wizard's messages and images.</summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("Gui.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string CertificateMustBeSelected
        {
            get { return ResourceManager.GetString("CertificateMustBeSelected", resourceCulture); }
        }

        internal static string CouldNotAccessToDevice
        {
            get { return ResourceManager.GetString("CouldNotAccessToDevice", resourceCulture); }
        }

        internal static string DBServerCompany
        {
            get { return ResourceManager.GetString("DBServerCompany", resourceCulture); }
        }

        internal static string DorlevelDbCouldNotBeFound
        {
            get { return ResourceManager.GetString("DorlevelDbCouldNotBeFound", resourceCulture); }
        }

        internal static string Error
        {
            get { return ResourceManager.GetString("Error", resourceCulture); }
        }

        internal static string ErrorOnGettingDeviceInfo
        {
            get { return ResourceManager.GetString("ErrorOnGettingDeviceInfo", resourceCulture); }
        }

        internal static string FailedFirmAreaBP
        {
            get { return ResourceManager.GetString("FailedFirmAreaBP", resourceCulture); }
        }

        internal static string IsNotAValidLicenseKey
        {
            get { return ResourceManager.GetString("IsNotAValidLicenseKey", resourceCulture); }
        }

        internal static string LogoEnterPasswordWarning
        {
            get { return ResourceManager.GetString("LogoEnterPasswordWarning", resourceCulture); }
        }

        internal static string LogoEnterUserNameWarning
        {
            get { return ResourceManager.GetString("LogoEnterUserNameWarning", resourceCulture); }
        }

        internal static string LogoEnterrLicenseKeyWarning
        {
            get { return ResourceManager.GetString("LogoEnterrLicenseKeyWarning", resourceCulture); }
        }

        internal static string LogoLicenseActivationIsCompletedSuccesfully
        {
            get { return ResourceManager.GetString("LogoLicenseActivationIsCompletedSuccesfully", resourceCulture); }
        }

        internal static string NotCorrectDirectoryBP
        {
            get { return ResourceManager.GetString("NotCorrectDirectoryBP", resourceCulture); }
        }

        internal static string PasswordMustBeProvided
        {
            get { return ResourceManager.GetString("PasswordMustBeProvided", resourceCulture); }
        }

        internal static string PleaseCheckLicenseKeys
        {
            get { return ResourceManager.GetString("PleaseCheckLicenseKeys", resourceCulture); }
        }

        internal static string PleaseSelectBordoPlusProgramFolder
        {
            get { return ResourceManager.GetString("PleaseSelectBordoPlusProgramFolder", resourceCulture); }
        }

        internal static string PrivateKeyMustBeSelected
        {
            get { return ResourceManager.GetString("PrivateKeyMustBeSelected", resourceCulture); }
        }

        internal static string ProviderDllShouldBeSelected
        {
            get { return ResourceManager.GetString("ProviderDllShouldBeSelected", resourceCulture); }
        }

        internal static string PublicKeyMustBeSelected
        {
            get { return ResourceManager.GetString("PublicKeyMustBeSelected", resourceCulture); }
        }

        internal static string SlotInfoMustBeSelected
        {
            get { return ResourceManager.GetString("SlotInfoMustBeSelected", resourceCulture); }
        }

        internal static string SsoServiceTestFailed
        {
            get { return ResourceManager.GetString("SsoServiceTestFailed", resourceCulture); }
        }

        internal static string Successful
        {
            get { return ResourceManager.GetString("Successful", resourceCulture); }
        }

        internal static string SureForModuleNextStep
        {
            get { return ResourceManager.GetString("SureForModuleNextStep", resourceCulture); }
        }

        internal static string WaitMsgGettingDeviceInfo
        {
            get { return ResourceManager.GetString("WaitMsgGettingDeviceInfo", resourceCulture); }
        }

        internal static string WaitMsgGettingSlotInfo
        {
            get { return ResourceManager.GetString("WaitMsgGettingSlotInfo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap check
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("check", resourceCulture); }
        }

        internal static System.Drawing.Bitmap refresh
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("refresh", resourceCulture); }
        }

        internal static System.Drawing.Bitmap setup_tiger
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("setup_tiger", resourceCulture); }
        }
    }
}
