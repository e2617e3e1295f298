// Stand-in for the MA3 e-signature API's certificate classes and certificate validation
// (tr.gov.tubitak.uekae.esya.api.asn.x509, api.certificate.validation): only the members that 017 and 022 call.
// Validation is plain: the certificate must be in its validity period at the base time and carry the
// non-repudiation key usage of a signing certificate; no chain or revocation service is asked.
using System;
using System.Security.Cryptography.X509Certificates;

namespace tr.gov.tubitak.uekae.esya.api.asn.x509
{
    /// <summary>
    /// Wraps an X509Certificate2 for validateCertificate. The checks run in order (not yet valid,
    /// expired, no non-repudiation usage) and the first to fail gives the status. SerialNumber
    /// reverses the little-endian bytes that .NET returns.
    /// </summary>
    public class ECertificate
    {
        /// <summary>qcStatements, the extension that marks a qualified certificate.</summary>
        private const string QcStatementsOid = "1.3.6.1.5.5.7.1.3";

        public ECertificate(byte[] encoded)
        {
            Certificate = new X509Certificate2(encoded);
        }

        internal X509Certificate2 Certificate { get; }

        public bool isQualifiedCertificate()
        {
            return Certificate.Extensions[QcStatementsOid] != null;
        }

        public SerialNumber getSerialNumber()
        {
            return new SerialNumber(Certificate.GetSerialNumber());
        }

        public byte[] getEncoded()
        {
            return Certificate.RawData;
        }
    }

    public class SerialNumber
    {
        private readonly byte[] bigEndian;

        /// <param name="littleEndian">as X509Certificate.GetSerialNumber returns it</param>
        internal SerialNumber(byte[] littleEndian)
        {
            bigEndian = (byte[])littleEndian.Clone();
            Array.Reverse(bigEndian);
        }

        /// <summary>The serial number's bytes, most significant first.</summary>
        public byte[] GetData()
        {
            return (byte[])bigEndian.Clone();
        }
    }
}

namespace tr.gov.tubitak.uekae.esya.api.certificate.validation.policy
{
    public class ValidationPolicy
    {
    }

    public class CertValidationPolicyManager
    {
        private static readonly CertValidationPolicyManager instance = new CertValidationPolicyManager();

        public static CertValidationPolicyManager getInstance() { return instance; }

        public ValidationPolicy getValidationPolicy() { return new ValidationPolicy(); }
    }
}

namespace tr.gov.tubitak.uekae.esya.api.certificate.validation
{
    using System.Security.Cryptography.X509Certificates;
    using tr.gov.tubitak.uekae.esya.api.asn.x509;
    using tr.gov.tubitak.uekae.esya.api.certificate.validation.policy;

    public class ValidationSystem
    {
        internal ValidationSystem(ValidationPolicy policy)
        {
            // The policy is kept, but validateCertificate never reads it.
            Policy = policy;
        }

        internal ValidationPolicy Policy { get; }

        internal DateTime BaseValidationTime { get; private set; } = DateTime.UtcNow;

        /// <summary>
        /// The time is compared with the certificate's UTC bounds as given, without conversion; the
        /// default is UtcNow when the system is created.
        /// </summary>
        public void setBaseValidationTime(DateTime time)
        {
            BaseValidationTime = time;
        }
    }

    public sealed class CertificateStatus
    {
        public static readonly CertificateStatus VALID = new CertificateStatus("Sertifika geçerli.");
        public static readonly CertificateStatus NOT_YET_VALID = new CertificateStatus("Sertifikanın geçerlilik süresi başlamamış.");
        public static readonly CertificateStatus EXPIRED = new CertificateStatus("Sertifikanın geçerlilik süresi dolmuş.");
        public static readonly CertificateStatus NOT_SIGNING_CERTIFICATE = new CertificateStatus("Sertifika imza sertifikası değil.");

        private readonly string text;

        private CertificateStatus(string text) { this.text = text; }

        public string textAl() { return text; }

        public override string ToString() { return text; }
    }

    public class CertificateStatusInfo
    {
        private readonly CertificateStatus status;
        private readonly string details;

        internal CertificateStatusInfo(CertificateStatus status, string details)
        {
            this.status = status;
            this.details = details;
        }

        public CertificateStatus getCertificateStatus() { return status; }

        public string checkResultsToString() { return status.textAl(); }

        public string getDetailedMessage() { return details; }
    }

    public static class CertificateValidation
    {
        public static ValidationSystem createValidationSystem(ValidationPolicy policy)
        {
            return new ValidationSystem(policy);
        }

        public static CertificateStatusInfo validateCertificate(ValidationSystem vs, ECertificate certificate)
        {
            X509Certificate2 cert = certificate.Certificate;
            DateTime at = vs.BaseValidationTime;
            string details = cert.Subject + " (" + cert.NotBefore.ToUniversalTime().ToString("u") + " - " + cert.NotAfter.ToUniversalTime().ToString("u") + ")";
            if (at < cert.NotBefore.ToUniversalTime())
            {
                return new CertificateStatusInfo(CertificateStatus.NOT_YET_VALID, details);
            }
            if (at > cert.NotAfter.ToUniversalTime())
            {
                return new CertificateStatusInfo(CertificateStatus.EXPIRED, details);
            }
            var usage = cert.Extensions["2.5.29.15"] as X509KeyUsageExtension;
            if (usage == null || (usage.KeyUsages & X509KeyUsageFlags.NonRepudiation) == 0)
            {
                return new CertificateStatusInfo(CertificateStatus.NOT_SIGNING_CERTIFICATE, details);
            }
            return new CertificateStatusInfo(CertificateStatus.VALID, details);
        }
    }
}
