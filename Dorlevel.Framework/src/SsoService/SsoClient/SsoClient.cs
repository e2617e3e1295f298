/*
 * Typed wrappers around the SSO service contract. Each public method builds the request object for
 * one operation and passes it to Run, with a factory for an empty response of the same type. Run
 * hands the base class's Call two callbacks: one that runs the operation on the proxy, and one
 * that turns an error into that empty response, marked with ResultCodes.Error and the error
 * message. Callers therefore read the outcome from ResultCode.
 */
using System;
using Dorlevel.Framework.Service.Client;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using Dorlevel.Framework.SsoService.SsoContracts.Interfaces;
using Dorlevel.Framework.SsoService.SsoContracts.Request;
using Dorlevel.Framework.SsoService.SsoContracts.Response;

namespace Dorlevel.Framework.SsoService.SsoClient
{
    /// <summary>
    /// Client of the SSO service at the address under "SsoServiceAddr" (or GetEndPointAddress).
    /// A failed call comes back as a response with ResultCodes.Error and the error's message.
    /// </summary>
    public class SsoClient<T> : NWcfClientConnectBase<ISsoServiceImpl, T> where T : new()
    {
        /// <summary>
        /// The key the address is looked up under; it is also quoted in the not-found message.
        /// </summary>
        protected override string GetClientConnAddrKey() { return "SsoServiceAddr"; }

        protected override string Msg_EndPointNotFoundException()
        {
            return string.Format("'{0}' anahtarlı SSO servisi bağlantı noktası bilgisi konfigurasyon dosyasında bulunamadı.", GetClientConnAddrKey());
        }

        protected override string Msg_ServiceClosing() { return "SSO servis bağlantısı kapatılıyor..."; }
        protected override string Msg_ServiceClosed() { return "SSO servis bağlantısı kapatıldı."; }
        protected override string Msg_ServiceFaulted() { return "SSO servis bağlantısında hata.."; }

        public GetAppSettingsResponse GetAppSettings(int? appId, int? subAppId)
        {
            return Run(p => p.GetAppSettings(new GetAppSettingsRequest { AppId = appId, SubAppId = subAppId }), () => new GetAppSettingsResponse());
        }

        public BaseResponse SaveAppSettings(SsoAppSettingsDTO appSettings)
        {
            return Run(p => p.SaveAppSettings(new SaveAppSettingsRequest { AppSettingsDTO = appSettings }), () => new BaseResponse());
        }

        public GetSsoUserResponse GetSsoUser(int userId)
        {
            return Run(p => p.GetSsoUser(new GetSsoUserRequest { UserId = userId }), () => new GetSsoUserResponse());
        }

        public VerifyUserResponse VerifyUser(string username, string password)
        {
            // Always sends LoginType.Normal.
            return Run(p => p.VerifyUser(new VerifyUserRequest { Username = username, Password = password, LoginType = LoginType.Normal }),
                () => new VerifyUserResponse());
        }

        public BaseResponse AddForgotPasswordToken(string token, int userId)
        {
            // Unlike the other operations, this one takes plain arguments instead of a request
            // object.
            return Run(p => p.AddForgotPasswordToken(token, userId), () => new BaseResponse());
        }

        private TResponse Run<TResponse>(Func<ISsoServiceImpl, TResponse> operation, Func<TResponse> failed) where TResponse : BaseResponse
        {
            // Stays null, and is returned as null, if Call invokes neither callback.
            TResponse result = null;
            Call(proxy => result = operation(proxy),
                 error =>
                 {
                     // The failed factory supplies an instance of the exact response type, so a
                     // caller of GetSsoUser gets a GetSsoUserResponse even on error.
                     result = failed();
                     result.ResultCode = ResultCodes.Error;
                     result.ResultMessage = error.Message;
                 });
            return result;
        }
    }

    /// <summary>The SSO client at the configured address.</summary>
    public class SsoClient : SsoClient<SsoClient>
    {
    }
}
