/*
 * Hands license XML for the signing library to LicenseUtil, at most once per process for each
 * kind, with static flags as guards.
 */
using System.IO;
using tr.gov.tubitak.uekae.esya.api.common.util;

namespace EReceteImzala.Helpers
{
    class LicenceHelper
    {
        /// <summary>
        /// Both loadFreeLicense and loadFreeLicenseBase64 use this flag, so whichever runs first
        /// makes the other return at once.
        /// </summary>
        private static bool freeLicenseLoaded;
        private static bool testLicenseLoaded;

        public static void loadFreeLicense()
        {
            if (freeLicenseLoaded)
            {
                return;
            }

            // Licence of the free version
            LicenseUtil.setLicenseXml(new FileStream(Directory.GetCurrentDirectory() + "/lisansFree.xml", FileMode.Open, FileAccess.Read));
            // The flag is set only after setLicenseXml returns, so a missing file throws and a
            // later call can try again.
            freeLicenseLoaded = true;
        }

        public static void loadFullTestLicense()
        {
            if (testLicenseLoaded)
            {
                return;
            }
            // Both file paths start from the current working directory, so the files must be found
            // there at run time.
            LicenseUtil.setLicenseXml(new FileStream(Directory.GetCurrentDirectory() + "/lisans/lisansFullTest.xml", FileMode.Open, FileAccess.Read));
            testLicenseLoaded = true;
        }

        public static void loadFreeLicenseBase64()
        {
            if (freeLicenseLoaded)
            {
                return;
            }

            // Loads the license from bytes built from an in-code string rather than from a file.
            LicenseUtil.setLicenseXml(new MemoryStream(StringUtil.ToByteArray("LICENSE_DATA_HEX_PLACEHOLDER")));
            freeLicenseLoaded = true;
        }
    }
}
