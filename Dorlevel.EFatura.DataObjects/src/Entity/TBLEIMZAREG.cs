namespace Dorlevel.EFatura.DataObjects.Entity
{
    /// <summary>
    /// The e-seal registration row: which PKCS#11 library, slot and key handles sign e-invoices,
    /// and the seal password, encrypted.
    /// </summary>
    public class TBLEIMZAREG
    {
        public short SLOTID { get; set; }
        public string SEAL_LIBRARY { get; set; }
        public string SEAL_PASSWORD { get; set; }
        public short CERTIFICATE_HANDLE { get; set; }
        public short PRIVATEKEY_HANDLE { get; set; }
        public short PUBLICKEY_HANDLE { get; set; }
    }
}
