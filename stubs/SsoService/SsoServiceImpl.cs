// Stand-in for the product's SSO service (not in the repo): signs users in from its own user list,
// keeps logins in memory and app settings in a file, and answers every licence question "not licensed".
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using Dorlevel.Framework.SsoService.SsoContracts.Interfaces;
using Dorlevel.Framework.SsoService.SsoContracts.Request;
using Dorlevel.Framework.SsoService.SsoContracts.Response;
using Dorlevel.Framework.SsoService.SsoContracts.Settings;
using Newtonsoft.Json.Linq;

namespace Dorlevel.Services.SsoService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class SsoServiceImpl : ISsoServiceImpl
    {
        private const string NotLicensed = "Lisans bulunamadı.";
        private readonly SsoStore _store;
        private readonly string _address;
        private readonly object _sync = new object();
        private readonly Dictionary<string, LoginDTO> _logins = new Dictionary<string, LoginDTO>();
        private readonly Dictionary<string, DateTime> _lastSeen = new Dictionary<string, DateTime>();
        private readonly Dictionary<string, int> _forgotPasswordTokens = new Dictionary<string, int>();

        public SsoServiceImpl(SsoStore store, string address)
        {
            _store = store;
            _address = address;
        }

        public BaseResponse Ping()
        {
            return new BaseResponse { ResultCode = ResultCodes.Success };
        }

        public GetServiceConfigurationResponse GetServiceConfiguration()
        {
            return new GetServiceConfigurationResponse
            {
                ResultCode = ResultCodes.Success,
                ServiceSettings = new ServiceSettings { SsoServiceAddr = _address, LoginTimeout = LoginTimeout() }
            };
        }

        public GetAppSettingsResponse GetAppSettings(GetAppSettingsRequest request)
        {
            var dto = _store.GetSettings(request.AppId, request.SubAppId);
            return dto == null
                ? new GetAppSettingsResponse { ResultCode = ResultCodes.Error, ResultMessage = "Uygulama ayarı bulunamadı." }
                : new GetAppSettingsResponse { ResultCode = ResultCodes.Success, AppSettingsDTO = dto };
        }

        public GetAllAppSettingsResponse GetAllAppSettings()
        {
            return new GetAllAppSettingsResponse { ResultCode = ResultCodes.Success, SsoAppSettingsDtos = _store.AllSettings() };
        }

        public BaseResponse SaveAppSettings(SaveAppSettingsRequest request)
        {
            if (request.AppSettingsDTO == null) return Fail<BaseResponse>(ResultCodes.Error, "Ayar verilmedi.");
            _store.SaveSettings(request.AppSettingsDTO);
            return new BaseResponse { ResultCode = ResultCodes.Success };
        }

        public AddLoginResponse AddLogin(AddLoginRequest request)
        {
            var login = request.AddLoginDTO;
            SsoUserDTO user;
            var check = Verify(login.Username, login.Password, out user);
            if (check != ResultCodes.Success) return Fail<AddLoginResponse>(check, Message(check));
            lock (_sync)
            {
                DropExpired();
                if (_logins.Values.Any(l => l.UserId == user.Id && l.AppId == login.AppId))
                    return Fail<AddLoginResponse>(ResultCodes.ConcurrentLogin, "Kullanıcının açık bir oturumu var.");
                var added = new LoginDTO
                {
                    UId = string.IsNullOrEmpty(login.UId) ? Guid.NewGuid().ToString() : login.UId,
                    UserId = user.Id,
                    Username = user.Username,
                    Password = user.Password,
                    AppId = login.AppId,
                    Pid = login.Pid,
                    UserSid = login.UserSid,
                    ComputerName = login.ComputerName,
                    IpAddress = login.IpAddress,
                    LoginDate = DateTime.Now
                };
                _logins[added.UId] = added;
                _lastSeen[added.UId] = DateTime.Now;
                return new AddLoginResponse { ResultCode = ResultCodes.Success, Login = added };
            }
        }

        public CheckLoginResponse CheckLogin(CheckLoginRequest request)
        {
            var login = Touch(request.UId);
            return login == null
                ? Fail<CheckLoginResponse>(ResultCodes.LoginNotFound, "Oturum bulunamadı.")
                : new CheckLoginResponse { ResultCode = ResultCodes.Success, Login = login };
        }

        public CheckLoginResponse CheckLoginToProgram(CheckLoginToProgramRequest request)
        {
            var login = Touch(request.UId);
            return login == null || login.AppId != request.AppId
                ? Fail<CheckLoginResponse>(ResultCodes.LoginNotFound, "Oturum bulunamadı.")
                : new CheckLoginResponse { ResultCode = ResultCodes.Success, Login = login };
        }

        public RemoveLoginResponse RemoveLogin(RemoveLoginRequest request)
        {
            lock (_sync)
            {
                if (request.UId == null || !_logins.Remove(request.UId))
                    return Fail<RemoveLoginResponse>(ResultCodes.LoginNotFound, "Oturum bulunamadı.");
                _lastSeen.Remove(request.UId);
                return new RemoveLoginResponse { ResultCode = ResultCodes.Success };
            }
        }

        public AddLoginResponse FindPreLoginInfo(AddLoginRequest request)
        {
            lock (_sync)
            {
                DropExpired();
                var login = _logins.Values.FirstOrDefault(l => string.Equals(l.Username, request.AddLoginDTO.Username, StringComparison.OrdinalIgnoreCase)
                                                                && l.AppId == request.AddLoginDTO.AppId);
                return login == null
                    ? Fail<AddLoginResponse>(ResultCodes.LoginNotFound, "Oturum bulunamadı.")
                    : new AddLoginResponse { ResultCode = ResultCodes.Success, Login = login };
            }
        }

        public AddLoginResponse AuthenticateUser(AddLoginRequest request)
        {
            SsoUserDTO user;
            var check = Verify(request.AddLoginDTO.Username, request.AddLoginDTO.Password, out user);
            if (check != ResultCodes.Success) return Fail<AddLoginResponse>(check, Message(check));
            return new AddLoginResponse
            {
                ResultCode = ResultCodes.Success,
                Login = new LoginDTO { UserId = user.Id, Username = user.Username, Password = user.Password, AppId = request.AddLoginDTO.AppId }
            };
        }

        public AddLoginResponse LoginWithExistingLogin(AddLoginRequest request)
        {
            var login = Touch(request.AddLoginDTO.UId);
            return login == null
                ? Fail<AddLoginResponse>(ResultCodes.LoginNotFound, "Oturum bulunamadı.")
                : new AddLoginResponse { ResultCode = ResultCodes.Success, Login = login };
        }

        public GetLoginsResponse GetLogins()
        {
            lock (_sync)
            {
                DropExpired();
                return new GetLoginsResponse { ResultCode = ResultCodes.Success, Logins = _logins.Values.ToList() };
            }
        }

        public GetSsoUserResponse GetSsoUser(GetSsoUserRequest request)
        {
            var user = _store.FindUser(request.UserId);
            return user == null
                ? Fail<GetSsoUserResponse>(ResultCodes.UserNotFound, Message(ResultCodes.UserNotFound))
                : new GetSsoUserResponse { ResultCode = ResultCodes.Success, SsoUserDTO = user };
        }

        public VerifyUserResponse VerifyUser(VerifyUserRequest request)
        {
            SsoUserDTO user;
            var check = request.LoginType == LoginType.Domain
                ? ResultCodes.UserNotFound
                : Verify(request.Username, request.Password, out user);
            if (check != ResultCodes.Success) return Fail<VerifyUserResponse>(check, Message(check));
            return new VerifyUserResponse { ResultCode = ResultCodes.Success, SsoUserDTO = _store.FindUser(request.Username) };
        }

        public int CheckDomainUser(string domainUserName)
        {
            return _store.CountDomainUsers(domainUserName);
        }

        public ChangePasswordResponse ChangeUserPassword(ChangeUserPasswordRequest request, object[] authParams)
        {
            SsoUserDTO user;
            var check = Verify(request.Username, request.Password, out user);
            if (check != ResultCodes.Success) return Fail<ChangePasswordResponse>(check, Message(check));
            if (user.Id != request.UserId) return Fail<ChangePasswordResponse>(ResultCodes.UserNotFound, Message(ResultCodes.UserNotFound));
            if (string.IsNullOrEmpty(request.NewPassword)) return Fail<ChangePasswordResponse>(ResultCodes.Error, "Yeni şifre boş olamaz.");
            _store.SetPassword(user, request.NewPassword);
            return new ChangePasswordResponse { ResultCode = ResultCodes.Success };
        }

        /// <summary>Forgot-password tokens are kept in memory, each for its user, until a password is changed with it.</summary>
        public BaseResponse AddForgotPasswordToken(string token, int userId)
        {
            if (string.IsNullOrEmpty(token) || _store.FindUser(userId) == null) return Fail<BaseResponse>(ResultCodes.UserNotFound, Message(ResultCodes.UserNotFound));
            lock (_sync) _forgotPasswordTokens[token] = userId;
            return new BaseResponse { ResultCode = ResultCodes.Success };
        }

        public BaseResponse ChangePasswordWithToken(ChangePasswordWithTokenRequest request)
        {
            int userId;
            lock (_sync)
            {
                if (request.Token == null || !_forgotPasswordTokens.TryGetValue(request.Token, out userId))
                    return Fail<BaseResponse>(ResultCodes.InvalidToken, "Geçersiz anahtar.");
                if (string.IsNullOrEmpty(request.NewPassword)) return Fail<BaseResponse>(ResultCodes.Error, "Yeni şifre boş olamaz.");
                _forgotPasswordTokens.Remove(request.Token);
            }
            _store.SetPassword(_store.FindUser(userId), request.NewPassword);
            return new BaseResponse { ResultCode = ResultCodes.Success };
        }

        public BaseResponse ValidateForgotPasswordToken(string token)
        {
            lock (_sync)
                return token != null && _forgotPasswordTokens.ContainsKey(token)
                    ? new BaseResponse { ResultCode = ResultCodes.Success }
                    : Fail<BaseResponse>(ResultCodes.InvalidToken, "Geçersiz anahtar.");
        }

        public GetLicenseResponse GetLicenseForWeb(int appId)
        {
            return Fail<GetLicenseResponse>(ResultCodes.NotLicensed, NotLicensed);
        }

        public GetLicensesResponse GetLicences(string package)
        {
            var response = Fail<GetLicensesResponse>(ResultCodes.NotLicensed, NotLicensed);
            response.LicenseSummaries = new List<LicenseSummaryDTO>();
            return response;
        }

        public GetLogoLicenseValueResponse GetLogoLicenseValue(GetLogoLicenseValueRequest request)
        {
            var response = Fail<GetLogoLicenseValueResponse>(ResultCodes.NotLicensed, NotLicensed);
            response.Value = "0";
            return response;
        }

        public BaseResponse CheckModuleExist(int appId, int moduleId)
        {
            return Fail<BaseResponse>(ResultCodes.NotLicensed, NotLicensed);
        }

        private ResultCodes Verify(string username, string password, out SsoUserDTO user)
        {
            user = string.IsNullOrEmpty(username) ? null : _store.FindUser(username);
            if (user == null || !user.IsEnabled) return ResultCodes.UserNotFound;
            return user.Password == password ? ResultCodes.Success : ResultCodes.WrongPassword;
        }

        private LoginDTO Touch(string uId)
        {
            lock (_sync)
            {
                DropExpired();
                LoginDTO login;
                if (uId == null || !_logins.TryGetValue(uId, out login)) return null;
                _lastSeen[uId] = DateTime.Now;
                return login;
            }
        }

        /// <summary>Logins idle longer than LoginTimeout minutes (app settings, default 20) end.</summary>
        private void DropExpired()
        {
            var limit = DateTime.Now.AddMinutes(-LoginTimeout());
            foreach (var uId in _lastSeen.Where(p => p.Value < limit).Select(p => p.Key).ToList())
            {
                _lastSeen.Remove(uId);
                _logins.Remove(uId);
            }
        }

        private int LoginTimeout()
        {
            var dto = _store.GetSettings(null, null);
            if (dto == null || string.IsNullOrEmpty(dto.Settings)) return 20;
            var value = JObject.Parse(dto.Settings)["LoginTimeout"];
            return value == null || value.Type != JTokenType.Integer || (int)value <= 0 ? 20 : (int)value;
        }

        private static string Message(ResultCodes code)
        {
            switch (code)
            {
                case ResultCodes.UserNotFound: return "Kullanıcı bulunamadı.";
                case ResultCodes.WrongPassword: return "Şifre hatalı.";
                default: return code.ToString();
            }
        }

        private static T Fail<T>(ResultCodes code, string message) where T : BaseResponse, new()
        {
            return new T { ResultCode = code, ResultMessage = message };
        }
    }
}
