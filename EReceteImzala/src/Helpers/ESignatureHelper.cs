/*
 * Signs, upgrades, counter-signs and verifies XML e-prescription files with the XML signature
 * library, using a smart card or a signing manager as the key source. Most methods load a licence,
 * build a Context, work on the file given by path, and write their result beside the input under a
 * new name, returning that path. eReceteImzala_SmartCardSigner, eReceteImzala and
 * createParalelSignature sign only after isValidCertificate has accepted the certificate at the
 * current UTC time. Failures inside each try block are shown to the user in message boxes and end
 * in a null or partial return value rather than an exception.
 */
namespace EReceteImzala.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using tr.gov.tubitak.uekae.esya.api.xmlsignature;
    using System.IO;
    using tr.gov.tubitak.uekae.esya.api.asn.x509;
    using tr.gov.tubitak.uekae.esya.api.smartcard.pkcs11;
    using tr.gov.tubitak.uekae.esya.api.smartcard.util;
    using tr.gov.tubitak.uekae.esya.api.common.crypto;
    using tr.gov.tubitak.uekae.esya.api.crypto.alg;
    using tr.gov.tubitak.uekae.esya.api.common.util.bag;
    using tr.gov.tubitak.uekae.esya.api.certificate.validation;
    using tr.gov.tubitak.uekae.esya.api.certificate.validation.policy;
    using tr.gov.tubitak.uekae.esya.api.certificate.validation.check.certificate;
    using EReceteImzala.Utils;
    using tr.gov.tubitak.uekae.esya.api.xmlsignature.document;
    using System.Windows.Forms;

    /// <summary>
    /// Has no fields, so each call builds its own Context, signature and signer objects and nothing
    /// is carried between calls.
    /// </summary>
    class ESignatureHelper
    {
        /// <summary>
        /// Validates the certificate against the policy from CertValidationPolicyManager and prints
        /// the status text, check results and detailed message to the console. Returns true only
        /// for CertificateStatus.VALID. Any other status, or any exception while validating, gives
        /// false, so an error during validation is handled the same as an invalid certificate.
        /// </summary>
        public Boolean isValidCertificate(ECertificate certificate)
        {
            try
            {
                ValidationSystem vs = CertificateValidation.createValidationSystem(CertValidationPolicyManager.getInstance().getValidationPolicy());
                // The certificate is checked as of the current UTC instant, not an earlier signing
                // time.
                vs.setBaseValidationTime(DateTime.UtcNow);
                CertificateStatusInfo csi = CertificateValidation.validateCertificate(vs, certificate);

                CertificateStatus cs = csi.getCertificateStatus();
                string message = cs.textAl();

                Console.WriteLine("Doğrulama Sonucu");
                Console.WriteLine(message);
                Console.WriteLine(csi.checkResultsToString());
                Console.WriteLine(csi.getDetailedMessage());

                return cs == CertificateStatus.VALID;
            }
            catch (Exception e)
            {       
                // The exception is only written to the console; the caller sees just false.
                Console.WriteLine(e.Message);            
                return false;
            }
        }

        /// <summary>
        /// Signs through the PKCS#11 smart card API directly. It finds the card and slot, opens a
        /// session and logs in, takes the first qualified signature certificate, checks it, signs
        /// with RSA-SHA256 and writes an .xsig file beside the source. Returns the output path, or
        /// null when the card has no certificate, no qualified certificate, or an invalid one.
        /// </summary>
        public string eReceteImzala_SmartCardSigner(string eReceteSourceFilePath)
        {
            // Licence loading sits outside the try block, so a failure here reaches the caller
            // instead of a message box.
            LicenceHelper.loadFreeLicense();
            string eReceteFilePath = null;
            try
            {
                Context context = new Context(Directory.GetCurrentDirectory());
                // Unlike eReceteImzala, this context turns on the library's certificate
                // validation, and its base directory is the working directory rather than the temp
                // folder.
                context.ValidateCertificates = true;
                XMLSignature signature = new XMLSignature(context);
                signature.SigningTime = DateTime.Now;

                //xml dokümanımızı aşağıdaki fonksiyonla imzaya ekliyoruz 
                //bu işlem çok dosyalı imza yapıldığı zaman tekrar edilmeli
                signature.addDocument(eReceteSourceFilePath);

                //normalde kartın içerisindeki sertifikaları getirebiliyoruz ama bu bir sistem üzerindeki
                //tüm akıllı kartları bulur. Fakat yine de bunun yazılmasında fayda var.
                Pair<long, CardType> slot_cardType = SmartOp.findCardTypeAndSlot();
                // The pair holds the slot first and the card type second; the card type builds the
                // SmartCard and the slot opens its session.
                long slot = slot_cardType.getmObj1();

                //açtığımız sessin aktifliği için readOnly olarak session açıyoruz.
                SmartCard smartCard = new SmartCard(slot_cardType.getmObj2());
                long session = smartCard.openSession(slot);

                //diğer imza uygulamaları gibi imzanın atılması için bilginin kartın içerisindeki gizli alanında
                //işlenmesi gerekiyor.Bu gizli alanı kilitlemek için parola gerekiyor bunu bulmanın çeşitli yolları var
                //bizim uygulamada ise doğrudan uygulamaya parola yazılıyor.
                smartCard.login(session, "<PIN_CODE>");

                List<byte[]> signCertificates = smartCard.getSignatureCertificates(session);

                // A null list and an empty list both tell the user and return null, so nothing is
                // signed.
                if ((null == signCertificates) || (0 == signCertificates.Count))
                {
                    System.Windows.Forms.MessageBox.Show("Kartın içerisinde sertifika bulunamadı.");
                    return null;
                }

                //kartın içerisindeki sertifikalarda dönerek kullanıcının istediği sertifikayı elde ediyoruz.
                ECertificate eCertificate = null;
                // Takes the first certificate that reports itself as qualified, in the order the
                // card returns them; any later qualified certificate is ignored.
                foreach (byte[] bs in signCertificates)
                {
                    ECertificate cert = new ECertificate(bs);
                    if (cert.isQualifiedCertificate())
                    {
                        eCertificate = cert;
                        break;
                    }
                }

                if (null == eCertificate)
                {
                    MessageBox.Show("Kartın içerisinde nitelikli sertifika bulunamadı.",
                                    "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

                //akıllı kartların sertifikalarına erişebilmek için bir erişim API si bulunmaktadır
                //bu API ile akıllı kart üzerindeki sertifika bilgilerine erişilebilmektedir.
                //buradaki getSigner metodu verilen akıllı kart üzerindeki bir imza sertifikasına ait olan
                //özel anahtarıyla çalışabilecek bir nesne sağlamaktadır.Böylece bu nesnenin sağladığı
                //API metodları ile özel anahtarın imzaladığı doğrulaması istenen herhangi bir sayısal bilgiyi
                //akıllı kart üzerindeki anahtarla sağlayabilirsiniz.
                BaseSigner signer = new SCSignerWithCertSerialNo(smartCard, session, slot, eCertificate.getSerialNumber().GetData(), SignatureAlg.RSA_SHA256.getName());

                // The signer built above finds the card key by this certificate's serial number.
                // The certificate is still checked before anything is signed, and an invalid one
                // returns null with no output file.
                if (false == isValidCertificate(eCertificate))
                {
                    System.Windows.Forms.MessageBox.Show("İmza atılmak istenen sertifika geçerli değil.", "Uyarı", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return null;
                }

                // Embeds the chosen certificate in the signature's KeyInfo before signing.
                signature.addKeyInfo(eCertificate);

                signature.sign(signer);

                FileInfo file = new FileInfo(eReceteSourceFilePath);

                // Same directory, with every ".xml" in the file name replaced by ".xsig":
                // C:\data\recete.xml becomes C:\data/recete.xsig. A name without ".xml" stays
                // unchanged, so the output path would be the source file itself.
                eReceteFilePath = file.Directory.FullName + "/" + file.Name.Replace(".xml", ".xsig");
                FileStream fileStream = new FileStream(eReceteFilePath, FileMode.Create);
                signature.write(fileStream);
                fileStream.Close();

                return eReceteFilePath;
            }
            catch (XMLSignatureException ex)
            {
                System.Windows.Forms.MessageBox.Show("Hata Oluştu." + ex.Message, "Uyarı",
                                              MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Hata Oluştu." + ex.Message, "Uyarı",
                                              MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Reached only after an exception. The value is null if the failure came before the
            // output path was assigned; otherwise it is that path, even though writing did not
            // finish.
            return eReceteFilePath;
        }

        /// <summary>
        /// Signs through SmartCardManager, which supplies the certificate and, given the PIN from
        /// Credentials.Instance, the signer for it. The certificate passes isValidCertificate
        /// before signing, and the result is written as an .xsig beside the source using the same
        /// naming as eReceteImzala_SmartCardSigner. Returns the output path, or null for an invalid
        /// certificate or an error raised before the path is set.
        /// </summary>
        public string eReceteImzala(string eReceteSourceFilePath)
        {
            LicenceHelper.loadFreeLicense();
            string eReceteFilePath = null;
            try
            {
                // The context is based on the system temp folder, and ValidateCertificates is not
                // set here, unlike in eReceteImzala_SmartCardSigner.
                Context context = new Context(Path.GetTempPath());
                XMLSignature signature = new XMLSignature(context);
                signature.SigningTime = DateTime.Now;

                //xml dokümanımızı aşağıdaki fonksiyonla imzaya ekliyoruz 
                //bu işlem çok dosyalı imza yapıldığı zaman tekrar edilmeli
                signature.addDocument(eReceteSourceFilePath);

                SmartCardManager smartCardManager = SmartCardManager.getInstance();

                //normalde kartın içerisindeki sertifikaları getirebiliyoruz ama bu bir sistem üzerindeki
                //tüm akıllı kartları bulur. Fakat yine de bunun yazılmasında fayda var.

                ECertificate certificate = smartCardManager.getSignatureCertificate(true, false);
                //akıllı kartların sertifikalarına erişebilmek için bir erişim API si bulunmaktadır
                //bu API ile akıllı kart üzerindeki sertifika bilgilerine erişilebilmektedir.
                //buradaki getSigner metodu verilen akıllı kart üzerindeki bir imza sertifikasına ait olan
                //özel anahtarıyla çalışabilecek bir nesne sağlamaktadır.Böylece bu nesnenin sağladığı
                //API metodları ile özel anahtarın imzaladığı doğrulaması istenen herhangi bir sayısal bilgiyi
                //akıllı kart üzerindeki anahtarla sağlayabilirsiniz.
                BaseSigner signer = smartCardManager.getSigner(Credentials.Instance.PinCode, certificate);

                // An invalid certificate returns null before sign() runs, so no output file is
                // written.
                if (false == isValidCertificate(certificate))
                {
                    System.Windows.Forms.MessageBox.Show("İmza atılmak istenen sertifika geçerli değil.", "Uyarı", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return null;
                }

                signature.addKeyInfo(certificate);

                signature.sign(signer);

                FileInfo file = new FileInfo(eReceteSourceFilePath);

                // Same naming rule as the other single-file signer: recete.xml becomes recete.xsig
                // in the same directory.
                eReceteFilePath = file.Directory.FullName + "/" + file.Name.Replace(".xml", ".xsig");

                FileStream fileStream = new FileStream(eReceteFilePath, FileMode.Create);
                signature.write(fileStream);
                fileStream.Close();

                return eReceteFilePath;
            }
            catch (XMLSignatureException ex)
            {
                System.Windows.Forms.MessageBox.Show("Hata Oluştu." + ex.Message, "Uyarı",
                                              MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this message shows the exception text alone, without
                // the "Hata Oluştu." prefix.
                System.Windows.Forms.MessageBox.Show(ex.Message, "Uyarı",
                                              MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return eReceteFilePath;
        }

        /// <summary>
        /// Parses an already signed .xsig file, upgrades it to XAdES-T, and writes the result
        /// beside the input. No certificate or card is used here. Returns the new path, or null if
        /// parsing or upgrading fails.
        /// </summary>
        public string upgradeToEST(string signedEReceteFilePath)
        {
            // Loads the full test licence, whereas the two single-file signing methods load the
            // free one.
            LicenceHelper.loadFullTestLicense();
            string eReceteFilePath = null;
            try
            {
                Context context = new Context(Directory.GetCurrentDirectory());

                // İmzalı dosya parse ediliyor
                XMLSignature parsedSignature = XMLSignature.parse(new FileDocument(new FileInfo(signedEReceteFilePath)), context);

                //// XML Signature'ı zaman damgası ile Güvenli elektronik imzaya çeviren fonksiyon kullanılıyor.
                parsedSignature.upgradeToXAdES_T();

                //Yükseltilen dosya kaydediliyor 
                FileInfo file = new FileInfo(signedEReceteFilePath);

                // Every ".xsig" in the name becomes "_EST.xsig", so recete.xsig becomes
                // recete_EST.xsig. A name without ".xsig" keeps its name, so the input file would
                // be overwritten.
                eReceteFilePath = file.Directory.FullName + "/" + file.Name.Replace(".xsig", "_EST.xsig");
                FileStream fileStream = new FileStream(eReceteFilePath, FileMode.Create);
                parsedSignature.write(fileStream);

                fileStream.Close();
            }
            catch (XMLSignatureException ex)
            {
                System.Windows.Forms.MessageBox.Show("Hata Oluştu." + ex.Message, "Uyarı",
                                              MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Hata Oluştu." + ex.Message, "Uyarı",
                                              MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // The try block has no return of its own, so success and failure both end here. The
            // path stays null only when the failure came before it was assigned.
            return eReceteFilePath;
        }

        /// <summary>
        /// Parses a signed file, verifies it, and returns the ValidationResult as XML, which is
        /// also printed to the console. No licence is loaded in this method. A parse or verify
        /// exception shows a message box and returns null.
        /// </summary>
        public string verifySignature(string signedEReceteFilePath)
        {
            string result = null;
            try
            {
                Context context = new Context(Directory.GetCurrentDirectory());

                ValidationResult vr = XMLSignature.parse(new FileDocument(new FileInfo(signedEReceteFilePath)), context)
                                      .verify();
                Console.Out.WriteLine(vr.toXml());

                result = vr.toXml();
            }
            catch (XMLSignatureException ex)
            {
                System.Windows.Forms.MessageBox.Show("Hata Oluştu." + ex.Message, "Uyarı",
                                              MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Hata Oluştu." + ex.Message, "Uyarı",
                                              MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return result;
        }

        /// <summary>
        /// Adds a counter signature, a signature over the existing signature, using the certificate
        /// and signer from KeyOrSmartCardSignManager. The file is written beside the input as
        /// "_Counter.xsig". This certificate is not passed through isValidCertificate. Returns the
        /// new path, or null on an early failure.
        /// </summary>
        public string addSerialSignature(string signedEReceteFilePath)
        {
            LicenceHelper.loadFullTestLicense();
            string eReceteFilePath = null;
            try
            {

                Context context = new Context(Directory.GetCurrentDirectory());

                XMLSignature parsedSignature = XMLSignature.parse(new FileDocument(new FileInfo(signedEReceteFilePath)), context);

                // The counter signature is created from the parsed signature, which is why the
                // parent, not cSign, is the object written to the file below.
                XMLSignature cSign = parsedSignature.createCounterSignature();
                cSign.SigningTime = DateTime.Now;

                KeyOrSmartCardSignManager keyOrCardSignManager = KeyOrSmartCardSignManager.Instance;

                ECertificate certificate = keyOrCardSignManager.getSigningCertificate();
                cSign.addKeyInfo(certificate);
                BaseSigner signer = keyOrCardSignManager.getSigner(certificate);

                cSign.sign(signer);

                FileInfo file = new FileInfo(signedEReceteFilePath);

                // recete.xsig becomes recete_Counter.xsig. A name without ".xsig" keeps its name,
                // so the input file would be overwritten.
                eReceteFilePath = file.Directory.FullName + "/" + file.Name.Replace(".xsig", "_Counter.xsig");

                FileStream fileStream = new FileStream(eReceteFilePath, FileMode.Create);
                parsedSignature.write(fileStream);

                fileStream.Close();
            }
            catch (XMLSignatureException ex)
            {
                System.Windows.Forms.MessageBox.Show("Hata Oluştu." + ex.Message, "Uyarı",
                                              MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Hata Oluştu." + ex.Message, "Uyarı",
                                              MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return eReceteFilePath;
        }

        /// <summary>
        /// Makes two independent signatures over the same XML file inside one SignedDocument and
        /// writes them together to a "_PARALEL.xsig" file. Both use the same certificate and signer
        /// from KeyOrSmartCardSignManager, and the certificate is checked only once, before the
        /// first signature. Returns the output path, or null for an invalid certificate or an error
        /// before the path is set.
        /// </summary>
        public string createParalelSignature(string eReceteSourceFilePath)
        {
            string eReceteFilePath = null;
            LicenceHelper.loadFullTestLicense();
            try
            {
                Context context = new Context(Directory.GetCurrentDirectory());

                // The SignedDocument is the container for every signature created from it; writing
                // it writes both signatures at once.
                SignedDocument signedDocument = new SignedDocument(context);

                XMLSignature signature1 = signedDocument.createSignature();
                signature1.SigningTime = DateTime.Now;

                signature1.addDocument(eReceteSourceFilePath);

                KeyOrSmartCardSignManager keyOrCardSignManager = KeyOrSmartCardSignManager.Instance;

                ECertificate certificate = keyOrCardSignManager.getSigningCertificate();

                if (false == isValidCertificate(certificate))
                {
                    System.Windows.Forms.MessageBox.Show("İmza atılmak istenen sertifika geçerli değil.", "Uyarı", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return null;
                }
                signature1.addKeyInfo(certificate);


                BaseSigner signer = keyOrCardSignManager.getSigner(certificate);

                signature1.sign(signer);

                // The second signature repeats the first one's steps on the same document and does
                // not sign signature1, which keeps the two parallel rather than serial.
                XMLSignature signature2 = signedDocument.createSignature();
                signature2.SigningTime = DateTime.Now;

                signature2.addDocument(eReceteSourceFilePath);

                signature2.addKeyInfo(certificate);

                signature2.sign(signer);


                FileInfo file = new FileInfo(eReceteSourceFilePath);
                // recete.xml becomes recete_PARALEL.xsig in the same directory.
                eReceteFilePath = file.Directory.FullName + "/" + file.Name.Replace(".xml", "_PARALEL.xsig");
                FileStream fileStream = new FileStream(eReceteFilePath, FileMode.Create);
                signedDocument.write(fileStream);

                fileStream.Close();

                return eReceteFilePath;
            }
            catch (XMLSignatureException ex)
            {
                System.Windows.Forms.MessageBox.Show("Hata Oluştu." + ex.Message, "Uyarı",
                                              MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Hata Oluştu." + ex.Message, "Uyarı",
                                              MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return eReceteFilePath;
        }
    }
}
