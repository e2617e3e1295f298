using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace EFaturaContracts
{
    public class LibraryInfo
    {
        public string Description { get; set; }
    }

    public class DeviceInfo
    {
        public LibraryInfo Library { get; set; }
        public List<NSlot> Slots { get; set; }
    }

    public class NSlot
    {
        public int SlotId { get; set; }
        public string Label { get; set; }
        public List<NCertificate> SignerCertificates { get; set; }
        public List<NPrivateKey> SignerPrivateKeys { get; set; }
        public List<NPublicKey> SignerPublicKeys { get; set; }
        public string DisplayValue => SlotId + " - " + Label;
    }

    public class NCertificate
    {
        public ulong HandleId { get; set; }
        public X509Certificate2 SignerCertificate { get; set; }
        public string DisplayValue => HandleId + " - " + SignerCertificate.GetNameInfo(X509NameType.SimpleName, false);
    }

    public class NPrivateKey
    {
        public ulong HandleId { get; set; }
        public string Label { get; set; }
        public string DisplayValue => HandleId + " - " + Label;
    }

    public class NPublicKey
    {
        public ulong HandleId { get; set; }
        public string Label { get; set; }
        public string DisplayValue => HandleId + " - " + Label;
    }

    /// <summary>A PKCS#11 library the user can pick, with the PIN kept in the registry if any.</summary>
    public class ProviderDll
    {
        public string Path { get; set; }
        public string ProviderName { get; set; }
        public string Password { get; set; }
        public string DisplayValue => ProviderName + " (" + Path + ")";
    }

    public class NEFaturaRegistryInfo
    {
        public string LibraryPath { get; set; }
        public string Password { get; set; }
        public int SlotId { get; set; }
    }

    public class NRegistryInfo
    {
        public List<NEFaturaRegistryInfo> EFaturaRegistryInfos { get; set; }
    }
}
