// Stand-in for the prescription web service (SaglikTesisiReceteIslemleri): a small working replacement. It checks
// the WS-Security user of each request against its user list, checks the XML signature of each signed document
// (and that the signer's identity number is the doctor's), stores submitted prescriptions in memory and numbers
// them (E000001, E000002, ...), deletes them, answers queries and keeps the diagnoses and notes added to them.
// Result codes: 0000 success; 9001 signature not valid; 9002 signer is not the doctor; 9101 prescription not found;
// 9102 prescription already deleted; 9103 prescription belongs to another doctor; 9104 document holds no
// prescription number. A user that is not on the list gets a SOAP fault.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml;
using WsSecurity;

namespace MedulaService
{
    public class StoredPrescription
    {
        public string EReceteNo;
        public string DoktorTcKimlikNo;
        public string TesisKodu;
        public string SignedXml;
        public bool Deleted;
        public readonly List<string> Additions = new List<string>();
    }

    // One instance for all calls; the operations take turns (Synchronized). Mono's own ConcurrencyMode.Single now and
    // then leaves a call waiting until the client's time-out.
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class ReceteService : ISaglikTesisiReceteIslemleri
    {
        private readonly Dictionary<string, string> users;
        private int lastNumber;

        public ReceteService(string users)
        {
            this.users = (users ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(u => u.Split(new[] { ':' }, 2))
                .ToDictionary(u => u[0].Trim(), u => u.Length > 1 ? u[1] : string.Empty);
        }

        public ReceteService() : this(ConfigurationManager.AppSettings["Users"])
        {
        }

        public Dictionary<string, StoredPrescription> Prescriptions { get; } = new Dictionary<string, StoredPrescription>();

        [MethodImpl(MethodImplOptions.Synchronized)]
        public imzaliEreceteGirisResponse imzaliEreceteGiris(imzaliEreceteGirisRequest request)
        {
            CheckUser();
            var istek = request.input;
            XmlElement content;
            CevapDVO cevap = CheckSigned(istek, istek.imzaliErecete, out content);
            if (cevap == null)
            {
                var stored = new StoredPrescription
                {
                    EReceteNo = "E" + (++lastNumber).ToString("D6"),
                    DoktorTcKimlikNo = istek.doktorTcKimlikNo,
                    TesisKodu = istek.tesisKodu,
                    SignedXml = Encoding.UTF8.GetString(istek.imzaliErecete)
                };
                Prescriptions.Add(stored.EReceteNo, stored);
                cevap = Success("Reçete kaydedildi.");
                cevap.ereceteDVO = new ereceteDVO { ereceteNo = stored.EReceteNo };
            }
            return new imzaliEreceteGirisResponse { imzaliEreceteGirisReturn = cevap };
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public CevapResponse imzaliEreceteSil(imzaliEreceteSilRequest request)
        {
            CheckUser();
            StoredPrescription stored;
            CevapDVO cevap = FindSigned(request.input, request.input.imzaliEreceteSil, out stored);
            if (cevap == null)
            {
                stored.Deleted = true;
                cevap = Success("Reçete silindi.");
            }
            return new CevapResponse { imzaliEreceteSilReturn = cevap };
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public imzaliEreceteSorguResponse imzaliEreceteSorgu(imzaliEreceteSorguRequest request)
        {
            CheckUser();
            StoredPrescription stored;
            CevapDVO cevap = FindSigned(request.input, request.input.imzaliEreceteSorgula, out stored, true);
            if (cevap == null)
            {
                cevap = Success(stored.Deleted ? "Reçete silinmiş." : "Reçete bulundu.");
                cevap.ereceteDVO = new ereceteDVO { ereceteNo = stored.EReceteNo };
            }
            return new imzaliEreceteSorguResponse { imzaliEreceteSorguReturn = cevap };
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public ereceteSorgulaResponse ereceteSorgula(ereceteSorgulaRequest request)
        {
            CheckUser();
            var istek = request.input;
            StoredPrescription stored;
            CevapDVO cevap;
            if (istek.ereceteNo == null || !Prescriptions.TryGetValue(istek.ereceteNo, out stored))
            {
                cevap = Error("9101", "Reçete bulunamadı.");
            }
            else if (stored.DoktorTcKimlikNo != istek.doktorTcKimlikNo)
            {
                cevap = Error("9103", "Reçete bu doktora ait değil.");
            }
            else
            {
                cevap = Success(stored.Deleted ? "Reçete silinmiş." : "Reçete kayıtlı.");
                cevap.ereceteDVO = new ereceteDVO { ereceteNo = stored.EReceteNo };
            }
            return new ereceteSorgulaResponse { ereceteSorgulaReturn = cevap };
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public imzaliEreceteTaniEkleResponse imzaliEreceteTaniEkle(imzaliEreceteTaniEkleRequest request)
        {
            return new imzaliEreceteTaniEkleResponse { imzaliEreceteTaniEkleReturn = Add(request.input, request.input.imzaliEreceteTani, "Tanı eklendi.") };
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public imzaliEreceteAciklamaEkleResponse imzaliEreceteAciklamaEkle(imzaliEreceteAciklamaEkleRequest request)
        {
            return new imzaliEreceteAciklamaEkleResponse { imzaliEreceteAciklamaEkleReturn = Add(request.input, request.input.imzaliEreceteAciklama, "Açıklama eklendi.") };
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public imzaliEreceteIlacAciklamaEkleResponse imzaliEreceteIlacAciklamaEkle(imzaliEreceteIlacAciklamaEkleRequest request)
        {
            return new imzaliEreceteIlacAciklamaEkleResponse { imzaliEreceteIlacAciklamaEkleReturn = Add(request.input, request.input.imzaliEreceteIlacAciklama, "İlaç açıklaması eklendi.") };
        }

        private CevapDVO Add(ImzaliIstekDVO istek, byte[] signed, string message)
        {
            CheckUser();
            StoredPrescription stored;
            CevapDVO cevap = FindSigned(istek, signed, out stored);
            if (cevap == null)
            {
                stored.Additions.Add(Encoding.UTF8.GetString(signed));
                cevap = Success(message);
            }
            return cevap;
        }

        private void CheckUser()
        {
            string user, password, expected;
            if (OperationContext.Current == null)
            {
                return;
            }
            // Each reply closes its connection, so no call waits on a kept-alive one that Mono's listener dropped.
            var reply = new HttpResponseMessageProperty();
            reply.Headers[System.Net.HttpResponseHeader.Connection] = "close";
            OperationContext.Current.OutgoingMessageProperties[HttpResponseMessageProperty.Name] = reply;
            if (!UserNameTokenHeader.TryRead(OperationContext.Current.IncomingMessageHeaders, out user, out password)
                || !users.TryGetValue(user, out expected) || expected != password)
            {
                throw new FaultException("Kullanıcı adı veya şifre hatalı.");
            }
        }

        /// <summary>The prescription named in a signed document, or the error to answer with.</summary>
        private CevapDVO FindSigned(ImzaliIstekDVO istek, byte[] signed, out StoredPrescription stored, bool allowDeleted = false)
        {
            stored = null;
            XmlElement content;
            CevapDVO cevap = CheckSigned(istek, signed, out content);
            if (cevap != null)
            {
                return cevap;
            }
            XmlNode number = content.SelectSingleNode("descendant-or-self::*[local-name()='ereceteNo']");
            if (number == null)
            {
                return Error("9104", "Belgede reçete numarası yok.");
            }
            if (!Prescriptions.TryGetValue(number.InnerText.Trim(), out stored))
            {
                return Error("9101", "Reçete bulunamadı.");
            }
            if (stored.DoktorTcKimlikNo != istek.doktorTcKimlikNo)
            {
                return Error("9103", "Reçete bu doktora ait değil.");
            }
            if (stored.Deleted && !allowDeleted)
            {
                return Error("9102", "Reçete daha önce silinmiş.");
            }
            return null;
        }

        /// <summary>Checks the document's XML signature and signer; null when both hold, else the error.</summary>
        private static CevapDVO CheckSigned(ImzaliIstekDVO istek, byte[] signed, out XmlElement content)
        {
            content = null;
            var doc = new XmlDocument { PreserveWhitespace = true };
            try
            {
                doc.LoadXml(Encoding.UTF8.GetString(signed ?? new byte[0]).TrimStart('\uFEFF'));
            }
            catch (XmlException)
            {
                return Error("9001", "İmzalı belge okunamadı.");
            }
            var signature = (XmlElement)doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0];
            if (signature == null)
            {
                return Error("9001", "Belge imzalı değil.");
            }
            var signedXml = new SignedXml(doc);
            signedXml.LoadXml(signature);
            X509Certificate2 signer = signedXml.KeyInfo.OfType<KeyInfoX509Data>().SelectMany(x => x.Certificates.Cast<X509Certificate2>()).FirstOrDefault();
            if (signer == null || !signedXml.CheckSignature(signer, true))
            {
                return Error("9001", "İmza geçerli değil.");
            }
            if (!signer.Subject.Split(',').Select(p => p.Trim()).Contains("SERIALNUMBER=" + istek.doktorTcKimlikNo, StringComparer.OrdinalIgnoreCase))
            {
                return Error("9002", "Belgeyi imzalayan, istekteki doktor değil.");
            }
            content = (XmlElement)signature.SelectSingleNode("*[local-name()='Object' and not(*[local-name()='QualifyingProperties'])]/*");
            if (content == null)
            {
                return Error("9001", "İmzalı belgede içerik yok.");
            }
            return null;
        }

        private static CevapDVO Success(string message)
        {
            return new CevapDVO { sonucKodu = "0000", sonucMesaji = message };
        }

        private static CevapDVO Error(string code, string message)
        {
            return new CevapDVO { sonucKodu = code, sonucMesaji = message };
        }
    }
}
