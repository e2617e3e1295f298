using System;
using System.Collections.Generic;
using EFaturaContracts.Result;
using Microsoft.Win32;

namespace EFaturaContracts
{
    public static class NRegistry
    {
        public const string TemelsetKey = @"Software\Dorlevel\Temelset";

        /// <summary>
        /// The e-invoice devices recorded under Temelset\EFatura, one subkey each with LibraryPath,
        /// Password and SlotId. Null when Temelset is not installed.
        /// </summary>
        public static TemelsetInfoResult GetTemelsetInfo()
        {
            using (var temelset = Registry.LocalMachine.OpenSubKey(TemelsetKey))
            {
                if (temelset == null)
                    return null;
                var infos = new List<NEFaturaRegistryInfo>();
                using (var devices = temelset.OpenSubKey("EFatura"))
                {
                    foreach (var name in devices == null ? new string[0] : devices.GetSubKeyNames())
                    {
                        using (var device = devices.OpenSubKey(name))
                        {
                            infos.Add(new NEFaturaRegistryInfo
                            {
                                LibraryPath = (string)device.GetValue("LibraryPath", string.Empty),
                                Password = (string)device.GetValue("Password", string.Empty),
                                SlotId = Convert.ToInt32(device.GetValue("SlotId", 0))
                            });
                        }
                    }
                }
                return new TemelsetInfoResult { ResultCode = ResultCodes.Success, RegistryInfo = new NRegistryInfo { EFaturaRegistryInfos = infos } };
            }
        }
    }
}
