using System;
using tr.gov.tubitak.uekae.esya.api.asn.x509;
using tr.gov.tubitak.uekae.esya.api.common.crypto;
using tr.gov.tubitak.uekae.esya.api.common.util.bag;
using tr.gov.tubitak.uekae.esya.api.crypto.alg;
using tr.gov.tubitak.uekae.esya.api.smartcard.pkcs11;

namespace EReceteImzala.Utils
{
    /// <summary>
    /// The smart card in the reader: one session, opened on first use, from which the signing certificate and
    /// a signer working with the card's key are taken.
    /// </summary>
    public class SmartCardManager
    {
        private static SmartCardManager instance;

        private readonly SmartCard smartCard;
        private readonly long slot;
        private readonly long session;

        private SmartCardManager()
        {
            Pair<long, CardType> slotAndCardType = SmartOp.findCardTypeAndSlot();
            slot = slotAndCardType.getmObj1();
            smartCard = new SmartCard(slotAndCardType.getmObj2());
            session = smartCard.openSession(slot);
        }

        public static SmartCardManager getInstance()
        {
            if (instance == null)
            {
                instance = new SmartCardManager();
            }
            return instance;
        }

        /// <summary>
        /// The first signing certificate on the card that is qualified when checkIsQualified is set, or not
        /// qualified when checkBeingNonQualified is set.
        /// </summary>
        public ECertificate getSignatureCertificate(bool checkIsQualified, bool checkBeingNonQualified)
        {
            foreach (byte[] encoded in smartCard.getSignatureCertificates(session))
            {
                ECertificate certificate = new ECertificate(encoded);
                if (checkIsQualified && !certificate.isQualifiedCertificate())
                {
                    continue;
                }
                if (checkBeingNonQualified && certificate.isQualifiedCertificate())
                {
                    continue;
                }
                return certificate;
            }
            throw new Exception(checkIsQualified ? "Kartın içerisinde nitelikli sertifika bulunamadı." : "Kartın içerisinde sertifika bulunamadı.");
        }

        /// <summary>Logs in to the card with the PIN and returns a signer for the certificate's key.</summary>
        public BaseSigner getSigner(string pinCode, ECertificate certificate)
        {
            smartCard.login(session, pinCode);
            return new SCSignerWithCertSerialNo(smartCard, session, slot, certificate.getSerialNumber().GetData(), SignatureAlg.RSA_SHA256.getName());
        }
    }
}
