using tr.gov.tubitak.uekae.esya.api.asn.x509;
using tr.gov.tubitak.uekae.esya.api.common.crypto;

namespace EReceteImzala.Utils
{
    /// <summary>
    /// The signing certificate and signer of the counter and parallel signatures: the qualified certificate on
    /// the smart card, used with the signed-in doctor's PIN.
    /// </summary>
    public class KeyOrSmartCardSignManager
    {
        public static KeyOrSmartCardSignManager Instance { get; } = new KeyOrSmartCardSignManager();

        private KeyOrSmartCardSignManager()
        {
        }

        public ECertificate getSigningCertificate()
        {
            return SmartCardManager.getInstance().getSignatureCertificate(true, false);
        }

        public BaseSigner getSigner(ECertificate certificate)
        {
            return SmartCardManager.getInstance().getSigner(Credentials.Instance.PinCode, certificate);
        }
    }
}
