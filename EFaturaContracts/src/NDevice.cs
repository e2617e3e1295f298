// Stand-in for the PKCS#11 smart-card access (the e-seal device can't be had here). A "library"
// is a PKCS#12 (.pfx) file acting as a soft token with one slot: the PIN opens it, and each
// certificate with a private key becomes a certificate, a private key and a public key object.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using EFaturaContracts.Result;

namespace EFaturaContracts
{
    public static class NDevice
    {
        /// <summary>Null when the file is not there.</summary>
        public static LibraryInfo GetLibraryInfo(string libraryPath)
        {
            return File.Exists(libraryPath) ? new LibraryInfo { Description = "Soft token " + Path.GetFileName(libraryPath) } : null;
        }

        /// <summary>The token's slots; with a PIN they come with their objects, and a wrong PIN fails.</summary>
        public static DeviceInfoResult GetDeviceInfo(string libraryPath, string password)
        {
            var library = GetLibraryInfo(libraryPath);
            if (library == null)
                return new DeviceInfoResult { ResultCode = ResultCodes.Fail, ResultMessage = "Library not found: " + libraryPath };
            var slot = new NSlot { SlotId = 0, Label = Path.GetFileNameWithoutExtension(libraryPath) };
            if (!string.IsNullOrEmpty(password))
            {
                var result = GetSlotInfo(libraryPath, password, slot.SlotId);
                if (result.ResultCode == ResultCodes.Fail)
                    return new DeviceInfoResult { ResultCode = ResultCodes.Fail, ResultMessage = result.ResultMessage };
                slot = result.Slot;
            }
            return new DeviceInfoResult { ResultCode = ResultCodes.Success, DeviceInfo = new DeviceInfo { Library = library, Slots = new List<NSlot> { slot } } };
        }

        public static SlotInfoResult GetSlotInfo(string libraryPath, string password, int slotId)
        {
            if (slotId != 0 || !File.Exists(libraryPath))
                return new SlotInfoResult { ResultCode = ResultCodes.Fail, ResultMessage = "Slot " + slotId + " not found." };
            var certificates = new X509Certificate2Collection();
            try
            {
                certificates.Import(libraryPath, password, X509KeyStorageFlags.Exportable);
            }
            catch (CryptographicException ex)
            {
                return new SlotInfoResult { ResultCode = ResultCodes.Fail, ResultMessage = "PIN incorrect: " + ex.Message };
            }
            var slot = new NSlot
            {
                SlotId = slotId,
                Label = Path.GetFileNameWithoutExtension(libraryPath),
                SignerCertificates = new List<NCertificate>(),
                SignerPrivateKeys = new List<NPrivateKey>(),
                SignerPublicKeys = new List<NPublicKey>()
            };
            ulong handle = 0;
            foreach (var certificate in certificates)
            {
                if (!certificate.HasPrivateKey)
                    continue;
                var name = certificate.GetNameInfo(X509NameType.SimpleName, false);
                slot.SignerCertificates.Add(new NCertificate { HandleId = ++handle, SignerCertificate = certificate });
                slot.SignerPrivateKeys.Add(new NPrivateKey { HandleId = ++handle, Label = "Private key of " + name });
                slot.SignerPublicKeys.Add(new NPublicKey { HandleId = ++handle, Label = "Public key of " + name });
            }
            return new SlotInfoResult { ResultCode = ResultCodes.Success, Slot = slot };
        }
    }
}
