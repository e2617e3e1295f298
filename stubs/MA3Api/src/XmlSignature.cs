// Stand-in for the MA3 e-signature API's XML signature classes (tr.gov.tubitak.uekae.esya.api.xmlsignature):
// only the members that 017 and 022 call. The signature is a real enveloping XML-DSig (RSA-SHA256) made with
// System.Security.Cryptography.Xml, with the XAdES-BES signed properties (signing time, signing certificate);
// it can be checked with any XML-DSig verifier. A counter signature signs the parent's SignatureValue.
// Upgrading to XAdES-T needs a timestamp server, which can't be had here: it throws XMLSignatureException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using tr.gov.tubitak.uekae.esya.api.asn.x509;
using tr.gov.tubitak.uekae.esya.api.certificate.validation;
using tr.gov.tubitak.uekae.esya.api.certificate.validation.policy;
using tr.gov.tubitak.uekae.esya.api.common.crypto;
using tr.gov.tubitak.uekae.esya.api.xmlsignature.document;

namespace tr.gov.tubitak.uekae.esya.api.xmlsignature.document
{
    public class FileDocument
    {
        public FileDocument(FileInfo file)
        {
            File = file;
        }

        internal FileInfo File { get; }
    }
}

namespace tr.gov.tubitak.uekae.esya.api.xmlsignature
{
    public class XMLSignatureException : Exception
    {
        public XMLSignatureException(string message) : base(message) { }

        public XMLSignatureException(string message, Exception inner) : base(message, inner) { }
    }

    public class Context
    {
        public Context(string baseUri)
        {
            BaseUri = baseUri;
        }

        internal string BaseUri { get; }

        /// <summary>When set, signing checks the signer certificate first.</summary>
        public bool ValidateCertificates { get; set; }
    }

    public class ValidationResult
    {
        internal ValidationResult(bool valid, string message)
        {
            Valid = valid;
            Message = message;
        }

        internal bool Valid { get; }

        internal string Message { get; }

        public string toXml()
        {
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("ValidationResult");
            root.SetAttribute("type", Valid ? "VALID" : "INVALID");
            root.InnerText = Message;
            doc.AppendChild(root);
            return doc.OuterXml;
        }

        public override string ToString() { return toXml(); }
    }

    public class SignedDocument
    {
        private readonly Context context;

        public SignedDocument(Context context)
        {
            this.context = context;
            Document = new XmlDocument { PreserveWhitespace = true };
            Document.AppendChild(Document.CreateElement("SignedDocument"));
        }

        internal XmlDocument Document { get; }

        public XMLSignature createSignature()
        {
            return new XMLSignature(context, this);
        }

        public void write(Stream stream)
        {
            XMLSignature.Save(Document, stream);
        }
    }

    public class XMLSignature
    {
        internal const string DsNs = SignedXml.XmlDsigNamespaceUrl;
        internal const string XadesNs = "http://uri.etsi.org/01903/v1.3.2#";

        private readonly Context context;
        private readonly SignedDocument owner;
        private readonly XMLSignature parent;
        private readonly List<XmlElement> documents = new List<XmlElement>();
        private ECertificate keyInfo;
        private XmlDocument doc;
        private XmlElement element;

        public XMLSignature(Context context) : this(context, null, null) { }

        internal XMLSignature(Context context, SignedDocument owner) : this(context, owner, null) { }

        private XMLSignature(Context context, SignedDocument owner, XMLSignature parent)
        {
            this.context = context;
            this.owner = owner;
            this.parent = parent;
        }

        public DateTime? SigningTime { get; set; }

        /// <summary>Embeds the document (a path, relative to the context's base) in the signature.</summary>
        public void addDocument(string uri)
        {
            string path = Path.IsPathRooted(uri) ? uri : Path.Combine(context.BaseUri, uri);
            byte[] content = File.ReadAllBytes(path);
            var holder = new XmlDocument { PreserveWhitespace = true };
            XmlElement obj = holder.CreateElement("Object", DsNs);
            try
            {
                var xml = new XmlDocument { PreserveWhitespace = true };
                using (var ms = new MemoryStream(content))
                {
                    xml.Load(ms);
                }
                obj.SetAttribute("MimeType", "text/xml");
                obj.AppendChild(holder.ImportNode(xml.DocumentElement, true));
            }
            catch (XmlException)
            {
                obj.SetAttribute("Encoding", "http://www.w3.org/2000/09/xmldsig#base64");
                obj.InnerText = Convert.ToBase64String(content);
            }
            documents.Add(obj);
        }

        public void addKeyInfo(ECertificate certificate)
        {
            keyInfo = certificate;
        }

        public void sign(BaseSigner signer)
        {
            if (keyInfo == null)
            {
                throw new XMLSignatureException("İmza sertifikası eklenmemiş (addKeyInfo).");
            }
            if (context.ValidateCertificates)
            {
                ValidationSystem vs = CertificateValidation.createValidationSystem(CertValidationPolicyManager.getInstance().getValidationPolicy());
                CertificateStatus status = CertificateValidation.validateCertificate(vs, keyInfo).getCertificateStatus();
                if (status != CertificateStatus.VALID)
                {
                    throw new XMLSignatureException(status.textAl());
                }
            }

            // The referenced elements are laid out in a work document, signed there, and then moved into the
            // signature; every reference and the SignedInfo use exclusive canonicalisation, so the move keeps
            // the digests.
            XmlDocument work;
            XmlElement workRoot;
            if (parent != null)
            {
                work = (XmlDocument)parent.doc.Clone();
                workRoot = work.DocumentElement;
            }
            else
            {
                work = new XmlDocument { PreserveWhitespace = true };
                workRoot = (XmlElement)work.AppendChild(work.CreateElement("Work"));
            }
            string id = "Signature-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var signedXml = new SignedXml(work) { SigningKey = signer.Key };
            signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
            signedXml.SignedInfo.SignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
            signedXml.Signature.Id = id;

            var objects = new List<XmlElement>();
            for (int i = 0; i < documents.Count; i++)
            {
                var obj = (XmlElement)work.ImportNode(documents[i], true);
                obj.SetAttribute("Id", id + "-Object-" + (i + 1));
                objects.Add(obj);
                AddReference(signedXml, "#" + obj.GetAttribute("Id"), null);
            }
            if (parent != null)
            {
                XmlElement parentValue = FindSignatureValue(work, parent.element.GetAttribute("Id"));
                AddReference(signedXml, "#" + parentValue.GetAttribute("Id"), "http://uri.etsi.org/01903#CountersignedSignature");
            }
            XmlElement xades = CreateQualifyingProperties(work, id);
            objects.Add(xades);
            AddReference(signedXml, "#" + id + "-SignedProperties", "http://uri.etsi.org/01903#SignedProperties");
            foreach (XmlElement obj in objects)
            {
                workRoot.AppendChild(obj);
            }

            var ki = new KeyInfo();
            ki.AddClause(new KeyInfoX509Data(keyInfo.Certificate));
            signedXml.KeyInfo = ki;
            try
            {
                signedXml.ComputeSignature();
            }
            catch (CryptographicException ex)
            {
                throw new XMLSignatureException("İmza oluşturulamadı: " + ex.Message, ex);
            }

            XmlDocument target = parent != null ? parent.doc : owner != null ? owner.Document : new XmlDocument { PreserveWhitespace = true };
            element = (XmlElement)target.ImportNode(signedXml.GetXml(), true);
            ((XmlElement)element.SelectSingleNode("*[local-name()='SignatureValue']")).SetAttribute("Id", id + "-SignatureValue");
            foreach (XmlElement obj in objects)
            {
                element.AppendChild(target.ImportNode(obj, true));
            }
            if (parent != null)
            {
                parent.UnsignedSignatureProperties().AppendChild(target.CreateElement("xades", "CounterSignature", XadesNs)).AppendChild(element);
            }
            else
            {
                (target.DocumentElement ?? (XmlNode)target).AppendChild(element);
            }
            doc = target;
        }

        public void write(Stream stream)
        {
            if (doc == null)
            {
                throw new XMLSignatureException("İmza henüz atılmadı.");
            }
            Save(doc, stream);
        }

        public static XMLSignature parse(FileDocument document, Context context)
        {
            var doc = new XmlDocument { PreserveWhitespace = true };
            try
            {
                doc.Load(document.File.FullName);
            }
            catch (XmlException ex)
            {
                throw new XMLSignatureException("İmzalı dosya okunamadı: " + ex.Message, ex);
            }
            var element = doc.DocumentElement.LocalName == "Signature" && doc.DocumentElement.NamespaceURI == DsNs
                ? doc.DocumentElement
                : (XmlElement)doc.GetElementsByTagName("Signature", DsNs)[0];
            if (element == null)
            {
                throw new XMLSignatureException("Dosyada imza bulunamadı.");
            }
            return new XMLSignature(context) { doc = doc, element = element };
        }

        public void upgradeToXAdES_T()
        {
            throw new XMLSignatureException("Zaman damgası sunucusu tanımlı değil; imza XAdES-T'ye yükseltilemedi.");
        }

        public XMLSignature createCounterSignature()
        {
            if (element == null)
            {
                throw new XMLSignatureException("Seri imza, atılmış bir imzaya eklenir.");
            }
            return new XMLSignature(context, null, this);
        }

        public ValidationResult verify()
        {
            var signedXml = new SignedXml(doc);
            signedXml.LoadXml(element);
            X509Certificate2 certificate = null;
            foreach (KeyInfoClause clause in signedXml.KeyInfo)
            {
                var x509 = clause as KeyInfoX509Data;
                if (x509 != null && x509.Certificates.Count > 0)
                {
                    certificate = (X509Certificate2)x509.Certificates[0];
                }
            }
            if (certificate == null)
            {
                return new ValidationResult(false, "İmzada sertifika yok.");
            }
            // Only the XML-DSig cryptographic check is made here: the first certificate in KeyInfo
            // is used with verifySignatureOnly set. Neither that certificate's validity nor the
            // XAdES SigningCertificate digest is checked, and a XAdES verification covers both.
            bool valid = signedXml.CheckSignature(certificate, true);
            return new ValidationResult(valid, (valid ? "İmza geçerli: " : "İmza geçersiz: ") + certificate.Subject);
        }

        internal static void Save(XmlDocument doc, Stream stream)
        {
            using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), CloseOutput = false }))
            {
                doc.Save(writer);
            }
        }

        private static void AddReference(SignedXml signedXml, string uri, string type)
        {
            var reference = new Reference(uri) { DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256" };
            if (type != null)
            {
                reference.Type = type;
            }
            reference.AddTransform(new XmlDsigExcC14NTransform());
            signedXml.AddReference(reference);
        }

        private XmlElement CreateQualifyingProperties(XmlDocument work, string id)
        {
            XmlElement obj = work.CreateElement("Object", DsNs);
            XmlElement qp = Append(obj, "QualifyingProperties", XadesNs);
            qp.SetAttribute("Target", "#" + id);
            XmlElement sp = Append(qp, "SignedProperties", XadesNs);
            sp.SetAttribute("Id", id + "-SignedProperties");
            XmlElement ssp = Append(sp, "SignedSignatureProperties", XadesNs);
            Append(ssp, "SigningTime", XadesNs).InnerText = XmlConvert.ToString(SigningTime ?? DateTime.Now, XmlDateTimeSerializationMode.Local);
            XmlElement cert = Append(Append(ssp, "SigningCertificate", XadesNs), "Cert", XadesNs);
            XmlElement digest = Append(cert, "CertDigest", XadesNs);
            Append(digest, "DigestMethod", DsNs).SetAttribute("Algorithm", "http://www.w3.org/2001/04/xmlenc#sha256");
            using (var sha = SHA256.Create())
            {
                Append(digest, "DigestValue", DsNs).InnerText = Convert.ToBase64String(sha.ComputeHash(keyInfo.Certificate.RawData));
            }
            XmlElement issuer = Append(cert, "IssuerSerial", XadesNs);
            Append(issuer, "X509IssuerName", DsNs).InnerText = keyInfo.Certificate.Issuer;
            Append(issuer, "X509SerialNumber", DsNs).InnerText = new System.Numerics.BigInteger(keyInfo.Certificate.GetSerialNumber()).ToString();
            return obj;
        }

        private XmlElement UnsignedSignatureProperties()
        {
            var qp = (XmlElement)element.GetElementsByTagName("QualifyingProperties", XadesNs)[0];
            XmlElement up = Child(qp, "UnsignedProperties") ?? Append(qp, "UnsignedProperties", XadesNs);
            return Child(up, "UnsignedSignatureProperties") ?? Append(up, "UnsignedSignatureProperties", XadesNs);
        }

        private static XmlElement FindSignatureValue(XmlDocument work, string signatureId)
        {
            foreach (XmlElement value in work.GetElementsByTagName("SignatureValue", DsNs))
            {
                if (((XmlElement)value.ParentNode).GetAttribute("Id") == signatureId)
                {
                    return value;
                }
            }
            throw new XMLSignatureException("İmza değeri bulunamadı.");
        }

        private static XmlElement Child(XmlElement parent, string localName)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node is XmlElement && node.LocalName == localName && node.NamespaceURI == XadesNs)
                {
                    return (XmlElement)node;
                }
            }
            return null;
        }

        private static XmlElement Append(XmlElement parent, string localName, string ns)
        {
            string prefix = ns == XadesNs ? "xades" : "ds";
            return (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(prefix, localName, ns));
        }
    }
}
