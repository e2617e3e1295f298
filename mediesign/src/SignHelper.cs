/*
 * Runs one signing flow in a fixed order. The licence is loaded once per process. Then a card
 * session is opened and logged into, and the first qualified signature certificate on the card is
 * chosen. A signer bound to that certificate's serial number signs the XML signature built around
 * the source file, and a log line goes through es after each main step.
 */
using mediesign.utils;
using System;
using System.Collections.Generic;
using System.IO;
using tr.gov.tubitak.uekae.esya.api.asn.x509;
using tr.gov.tubitak.uekae.esya.api.common.crypto;
using tr.gov.tubitak.uekae.esya.api.common.util;
using tr.gov.tubitak.uekae.esya.api.common.util.bag;
using tr.gov.tubitak.uekae.esya.api.crypto.alg;
using tr.gov.tubitak.uekae.esya.api.smartcard.pkcs11;
using tr.gov.tubitak.uekae.esya.api.xmlsignature;

namespace mediesign
{
    /// <summary>
    /// Signs a prescription file with the smart card: the card type comes from settings.txt and the PIN from
    /// eimza.txt. The e-signature library's licence (lisans\lisans.xml) is loaded first. The signature (XAdES, the
    /// document embedded) is written to temp\erecete.xsig, whose path is returned. Every failure throws, with the
    /// reason in the message.
    /// </summary>
    class SignHelper
    {
        /// <summary>
        /// Static, so the licence is read at most once per process, whichever instance signs first.
        /// </summary>
        private static bool licenseLoaded;
        private readonly ESignHelper es = new ESignHelper();

        private static void loadLicense()
        {
            if (licenseLoaded)
            {
                return;
            }
            LicenseUtil.setLicenseXml(new FileStream(Path.Combine(Constants.LISANS, "lisans.xml"), FileMode.Open, FileAccess.Read));
            licenseLoaded = true;
        }

        public string eReceteImzala(string eReceteSourceFilePath)
        {
            loadLicense();
            // The card type used below comes from es, not from the pair SmartOp returns, whose
            // card type is never read.
            CardType cardType = es.getCType(es.getCT());
            es.WriteLog("Kart tipi: " + cardType);

            Pair<long, CardType> slotAndCardType = SmartOp.findCardTypeAndSlot();
            // Only the slot is taken from the pair.
            long slot = slotAndCardType.getmObj1();
            SmartCard smartCard = new SmartCard(cardType);
            long session = smartCard.openSession(slot);
            smartCard.login(session, es.getPIN());
            es.WriteLog("Karta giriş yapıldı.");

            ECertificate certificate = null;
            List<byte[]> certificates = smartCard.getSignatureCertificates(session);
            // Certificates are tried in the order the card returns them. The first qualified one
            // is used and the rest are ignored.
            foreach (byte[] encoded in certificates)
            {
                ECertificate candidate = new ECertificate(encoded);
                if (candidate.isQualifiedCertificate())
                {
                    certificate = candidate;
                    break;
                }
            }
            if (certificate == null)
            {
                throw new Exception("Kartın içerisinde nitelikli sertifika bulunamadı.");
            }

            // The signer finds the card key by the chosen certificate's serial number and signs
            // with RSA over SHA-256.
            BaseSigner signer = new SCSignerWithCertSerialNo(smartCard, session, slot, certificate.getSerialNumber().GetData(), SignatureAlg.RSA_SHA256.getName());

            // The signing context is rooted at Constants.TEMP.
            XMLSignature signature = new XMLSignature(new Context(Constants.TEMP));
            // The signing time is taken from the local clock at this moment.
            signature.SigningTime = DateTime.Now;
            signature.addDocument(eReceteSourceFilePath);
            signature.addKeyInfo(certificate);
            signature.sign(signer);

            // FileMode.Create replaces any signed file left by an earlier call, so each call
            // returns the same path with new content.
            using (FileStream stream = new FileStream(Constants.IMZALIERECETE, FileMode.Create))
            {
                signature.write(stream);
            }
            es.WriteLog("İmzalı dosya yazıldı: " + Constants.IMZALIERECETE);
            return Constants.IMZALIERECETE;
        }
    }
}
