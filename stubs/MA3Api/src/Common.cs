// Stand-in for the MA3 e-signature API's common, ASN.1 and licence helpers (tr.gov.tubitak.uekae.esya.*):
// only the members that 017 and 022 call.
using System;
using System.IO;

namespace tr.gov.tubitak.uekae.esya.asn.util
{
    public static class AsnIO
    {
        /// <summary>Reads the whole stream into a byte array and closes it.</summary>
        public static byte[] streamOku(Stream stream)
        {
            using (stream)
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }
}

namespace tr.gov.tubitak.uekae.esya.asn.x509
{
    // Namespace imported by 017; none of its types is used.
    internal static class NamespaceMarker { }
}

namespace tr.gov.tubitak.uekae.esya.api.common.util.bag
{
    public class Pair<A, B>
    {
        private readonly A mObj1;
        private readonly B mObj2;

        public Pair(A obj1, B obj2)
        {
            mObj1 = obj1;
            mObj2 = obj2;
        }

        public A getmObj1() { return mObj1; }
        public B getmObj2() { return mObj2; }
    }
}

namespace tr.gov.tubitak.uekae.esya.api.common.util
{
    public static class StringUtil
    {
        /// <summary>Hex text to bytes.</summary>
        public static byte[] ToByteArray(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }
    }

    public static class LicenseUtil
    {
        /// <summary>
        /// The vendor's licences are signed by the vendor, and this stand-in holds no key to check them with:
        /// like a licence server stand-in, it refuses every licence.
        /// </summary>
        public static void setLicenseXml(Stream licence)
        {
            using (licence)
            {
                throw new LicenseException("Lisans doğrulanamadı: bu yerine geçen kütüphane hiçbir lisansı kabul etmez.");
            }
        }
    }

    public class LicenseException : Exception
    {
        public LicenseException(string message) : base(message) { }
    }
}

namespace tr.gov.tubitak.uekae.esya.api.common.crypto
{
    using System.Security.Cryptography;

    /// <summary>Signs data with a private key; the stand-in signers hold a software RSA key.</summary>
    public abstract class BaseSigner
    {
        internal abstract RSA Key { get; }

        public abstract byte[] sign(byte[] data);
    }
}

namespace tr.gov.tubitak.uekae.esya.api.crypto.alg
{
    public class SignatureAlg
    {
        public static readonly SignatureAlg RSA_SHA256 = new SignatureAlg("RSA-with-SHA256");

        private readonly string name;

        private SignatureAlg(string name) { this.name = name; }

        public string getName() { return name; }
    }
}

// Namespaces imported by 017 or 022; none of their types is used.
namespace tr.gov.tubitak.uekae.esya.api.crypto { internal static class NamespaceMarker { } }
namespace tr.gov.tubitak.uekae.esya.api.crypto.util { internal static class NamespaceMarker { } }
namespace tr.gov.tubitak.uekae.esya.api.dbbasedsigning { internal static class NamespaceMarker { } }
namespace tr.gov.tubitak.uekae.esya.api.signature { internal static class NamespaceMarker { } }
namespace tr.gov.tubitak.uekae.esya.api.signature.config { internal static class NamespaceMarker { } }
namespace tr.gov.tubitak.uekae.esya.api.smartcard.util { internal static class NamespaceMarker { } }
namespace tr.gov.tubitak.uekae.esya.api.certificate.validation.check.certificate { internal static class NamespaceMarker { } }
namespace tr.gov.tubitak.uekae.esya.api.certificate.validation.provider.revocation { internal static class NamespaceMarker { } }
namespace tr.gov.tubitak.uekae.esya.api.certificate.validation.store { internal static class NamespaceMarker { } }
