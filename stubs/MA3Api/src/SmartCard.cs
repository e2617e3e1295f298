// Stand-in for the MA3 e-signature API's smart card access (tr.gov.tubitak.uekae.esya.api.smartcard.pkcs11).
// A smart card is a device: this plain stand-in card is a folder holding a software key and its certificate,
// made for the tests: smartcard.cer (the signing certificate, readable without a PIN) and smartcard.pfx (the key,
// opened with the PIN). The folder is "smartcard" beside the program, or the one the MA3_SMARTCARD variable names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using tr.gov.tubitak.uekae.esya.api.common.crypto;
using tr.gov.tubitak.uekae.esya.api.common.util.bag;

namespace tr.gov.tubitak.uekae.esya.api.smartcard.pkcs11
{
    public sealed class CardType
    {
        public static readonly CardType AEPKEYPER = new CardType("AEPKEYPER");
        public static readonly CardType AKIS = new CardType("AKIS");
        public static readonly CardType AKIS_KK = new CardType("AKIS_KK");
        public static readonly CardType ALADDIN = new CardType("ALADDIN");
        public static readonly CardType CARDOS = new CardType("CARDOS");
        public static readonly CardType DATAKEY = new CardType("DATAKEY");
        public static readonly CardType GEMPLUS = new CardType("GEMPLUS");
        public static readonly CardType KEYCORP = new CardType("KEYCORP");
        public static readonly CardType NCIPHER = new CardType("NCIPHER");
        public static readonly CardType SAFESIGN = new CardType("SAFESIGN");
        public static readonly CardType SEFIROT = new CardType("SEFIROT");
        public static readonly CardType TKART = new CardType("TKART");
        public static readonly CardType UNKNOWN = new CardType("UNKNOWN");
        public static readonly CardType UTIMACO = new CardType("UTIMACO");

        private readonly string name;

        private CardType(string name) { this.name = name; }

        public override string ToString() { return name; }
    }

    public class SmartCardException : Exception
    {
        public SmartCardException(string message) : base(message) { }
    }

    public static class SmartOp
    {
        internal const long Slot = 1;

        internal static string CardFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("MA3_SMARTCARD");
                return string.IsNullOrEmpty(folder) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "smartcard") : folder;
            }
        }

        /// <summary>The slot of the one card the stand-in reader holds; the stand-in card reports itself as AKIS.</summary>
        public static Pair<long, CardType> findCardTypeAndSlot()
        {
            if (!File.Exists(Path.Combine(CardFolder, "smartcard.cer")))
            {
                throw new SmartCardException("Takılı akıllı kart bulunamadı.");
            }
            return new Pair<long, CardType>(Slot, CardType.AKIS);
        }
    }

    public class SmartCard
    {
        private readonly CardType cardType;
        /// <summary>
        /// Login state is kept per session here, so GetKey finds a key only through the session the
        /// PIN was given on. In PKCS#11, by contrast, a login covers every session that the
        /// application has open with the token.
        /// </summary>
        private readonly Dictionary<long, X509Certificate2> loggedIn = new Dictionary<long, X509Certificate2>();
        private long lastSession;

        public SmartCard(CardType cardType)
        {
            this.cardType = cardType;
        }

        public long openSession(long slot)
        {
            if (slot != SmartOp.Slot || !File.Exists(Path.Combine(SmartOp.CardFolder, "smartcard.cer")))
            {
                throw new SmartCardException("Slot " + slot + " içinde kart yok.");
            }
            return ++lastSession;
        }

        public void login(long session, string pin)
        {
            CheckSession(session);
            try
            {
                loggedIn[session] = new X509Certificate2(Path.Combine(SmartOp.CardFolder, "smartcard.pfx"), pin, X509KeyStorageFlags.Exportable);
            }
            catch (CryptographicException)
            {
                throw new SmartCardException("PIN hatalı.");
            }
        }

        public List<byte[]> getSignatureCertificates(long session)
        {
            CheckSession(session);
            return new List<byte[]> { File.ReadAllBytes(Path.Combine(SmartOp.CardFolder, "smartcard.cer")) };
        }

        internal RSA GetKey(long session, byte[] serialNumber)
        {
            CheckSession(session);
            X509Certificate2 keyCert;
            if (!loggedIn.TryGetValue(session, out keyCert))
            {
                throw new SmartCardException("Kart oturumu açılmamış (PIN girilmedi).");
            }
            byte[] serial = keyCert.GetSerialNumber().Reverse().ToArray();
            if (!serial.SequenceEqual(serialNumber))
            {
                throw new SmartCardException("Kartta bu seri numaralı sertifikaya ait anahtar yok.");
            }
            return (RSA)keyCert.PrivateKey;
        }

        private void CheckSession(long session)
        {
            if (session < 1 || session > lastSession)
            {
                throw new SmartCardException("Geçersiz kart oturumu: " + session + " (" + cardType + ").");
            }
        }
    }

    public class SCSignerWithCertSerialNo : BaseSigner
    {
        private readonly RSA key;

        public SCSignerWithCertSerialNo(SmartCard smartCard, long session, long slot, byte[] serialNumber, string signatureAlg)
        {
            if (signatureAlg != crypto.alg.SignatureAlg.RSA_SHA256.getName())
            {
                throw new SmartCardException("Desteklenmeyen imza algoritması: " + signatureAlg);
            }
            key = smartCard.GetKey(session, serialNumber);
        }

        internal override RSA Key { get { return key; } }

        public override byte[] sign(byte[] data)
        {
            var formatter = new RSAPKCS1SignatureFormatter(key);
            formatter.SetHashAlgorithm("SHA256");
            using (var sha = SHA256.Create())
            {
                return formatter.CreateSignature(sha.ComputeHash(data));
            }
        }
    }
}
