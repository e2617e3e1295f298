// Stand-in for the product's SSO service (not in the repo): its user list and app settings store.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Newtonsoft.Json;

namespace Dorlevel.Services.SsoService
{
    /// <summary>Users (read from and written back to the user list file) and app settings (kept in their file).</summary>
    public class SsoStore
    {
        private readonly object _sync = new object();
        private readonly string _usersFile;
        private readonly string _settingsFile;
        private List<SsoUserDTO> _users;
        private List<SsoAppSettingsDTO> _settings;

        public SsoStore(string usersFile, string settingsFile)
        {
            _usersFile = usersFile;
            _settingsFile = settingsFile;
            _users = Read<List<SsoUserDTO>>(usersFile) ?? new List<SsoUserDTO>();
            _settings = Read<List<SsoAppSettingsDTO>>(settingsFile) ?? new List<SsoAppSettingsDTO>();
        }

        public SsoUserDTO FindUser(string username)
        {
            lock (_sync)
                return _users.FirstOrDefault(u => string.Equals(u.Username, username, StringComparison.OrdinalIgnoreCase));
        }

        public SsoUserDTO FindUser(int id)
        {
            lock (_sync) return _users.FirstOrDefault(u => u.Id == id);
        }

        public int CountDomainUsers(string domainUserName)
        {
            lock (_sync)
                return _users.Count(u => !string.IsNullOrEmpty(u.DomainUserName) &&
                                         string.Equals(u.DomainUserName, domainUserName, StringComparison.OrdinalIgnoreCase));
        }

        public void SetPassword(SsoUserDTO user, string password)
        {
            lock (_sync)
            {
                user.Password = password;
                Write(_usersFile, _users);
            }
        }

        public SsoAppSettingsDTO GetSettings(int? appId, int? subAppId)
        {
            lock (_sync) return _settings.FirstOrDefault(s => s.AppId == appId && s.SubAppId == subAppId);
        }

        public List<SsoAppSettingsDTO> AllSettings()
        {
            lock (_sync) return _settings.ToList();
        }

        public void SaveSettings(SsoAppSettingsDTO dto)
        {
            lock (_sync)
            {
                _settings.RemoveAll(s => s.AppId == dto.AppId && s.SubAppId == dto.SubAppId);
                _settings.Add(new SsoAppSettingsDTO { AppId = dto.AppId, SubAppId = dto.SubAppId, Settings = dto.Settings });
                Write(_settingsFile, _settings);
            }
        }

        private static T Read<T>(string file) where T : class
        {
            return File.Exists(file) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(file)) : null;
        }

        private static void Write(string file, object value)
        {
            var tmp = file + ".tmp";
            File.WriteAllText(tmp, JsonConvert.SerializeObject(value, Formatting.Indented));
            if (File.Exists(file)) File.Delete(file);
            File.Move(tmp, file);
        }
    }
}
