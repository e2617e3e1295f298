/*
 * Wraps a net.tcp WCF channel to the SSO service, with one public method per service operation.
 * The CreateChannel override builds the channel, and other overrides supply the configuration key
 * and log messages that the generic base class asks for. Every public method passes Call two
 * lambdas: one invokes the proxy and stores the reply in a local, and the other receives the
 * Exception and turns it into a result. Most handlers return a response with ResultCode Error and
 * the exception message, so failures come back as data rather than as exceptions. Ping, AddLogin
 * and CheckLoginToProgram also call Disconnect on communication failures, while the three settings
 * methods rethrow them.
 */
#region

using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Xml;
using Dorlevel.Framework.Service.Client;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using Dorlevel.Framework.SsoService.SsoContracts.Interfaces;
using Dorlevel.Framework.SsoService.SsoContracts.Request;
using Dorlevel.Framework.SsoService.SsoContracts.Response;
using Dorlevel.Framework.SsoService.SsoContracts.Settings;
using Dorlevel.Framework.Utils.Extensions;
using ServiceSettings = Dorlevel.Framework.SsoService.SsoContracts.Settings.ServiceSettings;

#endregion

namespace HR.Rest.Core.Security.SSO
{
    /// <summary>
    /// Sso WCF servisi icin istemci sinifi. Singleton olmali.
    /// </summary>
    public class SsoWebApiClient : NWcfClientConnectBase<ISsoServiceImpl, SsoWebApiClient>
    {
        /// <summary>
        /// Name of the configuration entry that holds the service address;
        /// Msg_EndPointNotFoundException repeats the same literal in its message, so both must
        /// change together.
        /// </summary>
        protected override string GetClientConnAddrKey() { return "SsoServiceAddr"; }

        protected override string Msg_EndPointNotFoundException()
        {
            return string.Format("'{0}' anahtarlı SSO servisi bağlantı noktası bilgisi konfigurasyon dosyasında bulunamadı.", "SsoServiceAddr");
        }

        /// <summary>
        /// These texts are handed to the base class for the closing, closed and faulted states of
        /// the connection.
        /// </summary>
        protected override string Msg_ServiceClosing() { return "SSO servis bağlantısı kapatılıyor..."; }

        protected override string Msg_ServiceClosed() { return "SSO servis bağlantısı kapatıldı."; }

        protected override string Msg_ServiceFaulted() { return "SSO servis bağlantısında hata.."; }

        /// <summary>
        /// Builds a new proxy for addr. Size limits are raised to Int32.MaxValue so large SSO
        /// payloads are not rejected by the default WCF quotas, and ReceiveTimeout is unbounded so
        /// an idle session is not dropped by the receive timeout.
        /// </summary>
        protected override ISsoServiceImpl CreateChannel(string addr, TimeSpan? operationTimeout)
        {
            // PortSharingEnabled lets the endpoint go through the Net.TCP port sharing service, so
            // several endpoints can share one port.
            var binding = new NetTcpBinding(WcfSecurityMode()) {
                ReceiveTimeout = TimeSpan.MaxValue,
                MaxBufferPoolSize = Int32.MaxValue,
                MaxBufferSize = Int32.MaxValue,
                MaxReceivedMessageSize = Int32.MaxValue,
                PortSharingEnabled = true

            };


            // The default reader quotas cap string content at 8192 characters and nesting depth at
            // 32; these values replace them so long or deeply nested DTOs can be read.
            var readerQuotas = new XmlDictionaryReaderQuotas() {
                MaxStringContentLength = Int32.MaxValue,
                MaxArrayLength = Int32.MaxValue,
                MaxBytesPerRead = Int32.MaxValue,
                MaxDepth = Int32.MaxValue,
                MaxNameTableCharCount = Int32.MaxValue,
            };

            // Assigns the quotas to the binding's ReaderQuotas property through reflection, before
            // the binding is given to the channel factory.
            binding.GetType().GetProperty("ReaderQuotas").SetValue(binding, readerQuotas, null);

            var channelFactory = new ChannelFactory<ISsoServiceImpl>(binding, new EndpointAddress(addr));

            // Each contract operation has its own serializer behavior, and its default
            // MaxItemsInObjectGraph of 65536 would limit how many objects one message may carry;
            // operations without that behavior are skipped.
            foreach (var oper in channelFactory.Endpoint.Contract.Operations) {
                var dataBehavior = oper.Behaviors.Find<DataContractSerializerOperationBehavior>();
                if (dataBehavior != null) {
                    dataBehavior.MaxItemsInObjectGraph = Int32.MaxValue;
                }
            }


            var proxy = channelFactory.CreateChannel();
            // The timeout is applied only when Assigned() reports true, and otherwise the binding
            // default stays. The proxy is cast to IContextChannel because OperationTimeout is
            // defined there, not on the contract interface.
            if (operationTimeout.Assigned() == true) {
                ((IContextChannel)proxy).OperationTimeout = operationTimeout.Value;
            }

            return proxy;
        }


        /// <summary>
        /// Any failure becomes a BaseResponse with ResultCode Error and the exception message;
        /// result stays null only if Call runs neither lambda.
        /// </summary>
        public BaseResponse ChangePasswordWithToken(ChangePasswordWithTokenRequest request)
        {
            BaseResponse result = null;
            Call(proxy => { result = proxy.ChangePasswordWithToken(request); },
                 error => { result = new BaseResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message }; }
                );
            return result;
        }

        public BaseResponse Ping()
        {
            BaseResponse result = null;
            Call(proxy => { result = proxy.Ping(); },
                 error => {
                     // Disconnect runs only when a CommunicationException appears somewhere in the
                     // inner-exception chain; other errors leave the connection as it is and still
                     // produce the Error response.
                     if(error.IsCommunicationException() == true) {
                         Disconnect();
                     }

                     result = new BaseResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message };
                 });
            return result;
        }

        /// <summary>
        /// Returns only the ServiceSettings part of the configuration reply, or null when the call
        /// fails for a reason other than communication.
        /// </summary>
        public ServiceSettings GetServiceSettings()
        {
            ServiceSettings result = null;
            Call(proxy => {
                     var response = proxy.GetServiceConfiguration();
                     result = response.ServiceSettings;
                 },
                 error => {
                     result = null;
                     if(error.IsCommunicationException() == true) {
                         // Wrapping keeps the original as InnerException, so a caller can tell an
                         // unreachable service apart from an ordinary null result.
                         throw new CommunicationException("Connection Error", error);
                     }
                 });

            return result;
        }

        /// <summary>
        /// Both ids are passed into the request as given, null included.
        /// </summary>
        public GetAppSettingsResponse GetAppSettings(int? appId, int? subAppId)
        {
            GetAppSettingsResponse result = null;
            Call(proxy => { result = proxy.GetAppSettings(new GetAppSettingsRequest { AppId = appId, SubAppId = subAppId }); },
                 error => {
                     // Connection errors are rethrown here rather than reported; only other errors
                     // produce an Error response.
                     if(error.IsCommunicationException() == true) {
                         throw new CommunicationException("Connection Error", error);
                     }

                     result = new GetAppSettingsResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message };
                 });
            return result;
        }

        public GetAllAppSettingsResponse GetAllAppSettings()
        {
            GetAllAppSettingsResponse result = null;
            // Handles errors the same way as GetAppSettings: communication failures are rethrown,
            // and anything else becomes an Error response.
            Call(proxy => { result = proxy.GetAllAppSettings(); },
                 error => {
                     if(error.IsCommunicationException() == true) {
                         throw new CommunicationException("Connection Error", error);
                     }

                     result = new GetAllAppSettingsResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message };
                 });
            return result;
        }

        public AddLoginResponse AddLogin(LoginDTO addLoginDto)
        {
            AddLoginResponse result = null;
            Call(proxy => { result = proxy.AddLogin(new AddLoginRequest { AddLoginDTO = addLoginDto }); },
                 error => {
                     // The error response is set before the disconnect check, so it is returned
                     // whether or not Disconnect runs.
                     result = new AddLoginResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message };

                     // Only the exception and its direct InnerException are checked, not the whole
                     // chain that IsCommunicationException walks. A CommunicationException nested
                     // two levels down returns the error response without calling Disconnect.
                     if(error is CommunicationException || (error.InnerException != null && error.InnerException is CommunicationException) == true) {
                         Disconnect();
                     }
                 });
            return result;
        }

        public CheckLoginResponse CheckLoginToProgram(string uId, int pid, int applicationId)
        {
            CheckLoginResponse result = null;
            // applicationId goes into AppId and pid into Pid. Errors are handled as in AddLogin,
            // with the same two-level check before Disconnect.
            Call(proxy => { result = proxy.CheckLoginToProgram(new CheckLoginToProgramRequest { UId = uId, AppId = applicationId, Pid = pid }); },
                 error => {
                     result = new CheckLoginResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message };
                     if(error is CommunicationException || (error.InnerException != null && error.InnerException is CommunicationException) == true) {
                         Disconnect();
                     }

                 });
            return result;
        }

        public AddLoginResponse FindPreLoginInfo(AddLoginRequest request)
        {
            AddLoginResponse result = null;
            // The caller's request is forwarded as it is; a failure here only returns an Error
            // response and never disconnects.
            Call(proxy => { result = proxy.FindPreLoginInfo(request); },
                 error => { result = new AddLoginResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message }; });
            return result;
        }

        public CheckLoginResponse CheckLogin(CheckLoginRequest request)
        {
            CheckLoginResponse result = null;
            // Same pattern as FindPreLoginInfo: the request is passed through and failures are
            // reported without Disconnect.
            Call(proxy => { result = proxy.CheckLogin(request); },
                 error => { result = new CheckLoginResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message }; });
            return result;
        }

        public RemoveLoginResponse RemoveLogin(RemoveLoginRequest request)
        {
            RemoveLoginResponse result = null;
            // Failures become a RemoveLoginResponse with ResultCode Error; the connection is left
            // alone.
            Call(proxy => { result = proxy.RemoveLogin(request); },
                 error => { result = new RemoveLoginResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message }; });
            return result;
        }

        public AddLoginResponse AuthenticateUser(LoginDTO addLoginDto)
        {
            AddLoginResponse result = null;
            // Wraps the DTO in an AddLoginRequest just as AddLogin does, but failures are only
            // reported and are never followed by Disconnect.
            Call(proxy => { result = proxy.AuthenticateUser(new AddLoginRequest { AddLoginDTO = addLoginDto }); },
                error => { result = new AddLoginResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message }; });
            return result;
        }

        public GetLicenseResponse GetLicenseForWeb(int appId)
        {
            GetLicenseResponse result = null;
            // appId is sent on its own, with no request object; failures come back as an Error
            // GetLicenseResponse.
            Call(proxy => { result = proxy.GetLicenseForWeb(appId); },
                 error => { result = new GetLicenseResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message }; });
            return result;
        }

        public GetLicensesResponse GetLicense(string package)
        {
            GetLicensesResponse result = null;
            // package is passed straight to the proxy's GetLicences operation, whose reply type is
            // GetLicensesResponse.
            Call(proxy => { result = proxy.GetLicences(package); },
                error => { result = new GetLicensesResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message }; });
            return result;

        }

        public AddLoginResponse LoginWithExistingLogin(LoginDTO addLoginDto)
        {
            AddLoginResponse result = null;
            // Same request wrapping as AuthenticateUser; errors are reported in the response only.
            Call(proxy => { result = proxy.LoginWithExistingLogin(new AddLoginRequest { AddLoginDTO = addLoginDto }); },
                error => { result = new AddLoginResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message }; });
            return result;
        }

        public ChangePasswordResponse ChangeUserPassword(ChangeUserPasswordRequest request)
        {
            // authParams is built before the call, with an empty string first and then the
            // request's UserId, Username and Password. A null request throws
            // NullReferenceException here, before Call is reached.
            var authParams = new object[] { string.Empty, request.UserId, request.Username, request.Password };
            ChangePasswordResponse result = null;
            Call(proxy => { result = proxy.ChangeUserPassword(request, authParams); },
                 error => { result = new ChangePasswordResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message }; });
            return result;
        }

        /// <summary>
        /// Kullanici YS ortaminda dogrulayan metod
        /// </summary>
        /// <returns></returns>
        public VerifyUserResponse VerifyUser(VerifyUserRequest request)
        {
            VerifyUserResponse result = null;
            // Failures are reported as a VerifyUserResponse with ResultCode Error and the
            // exception message.
            Call(proxy => { result = proxy.VerifyUser(request); },
                error => { result = new VerifyUserResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message }; });
            return result;
        }

        public BaseResponse ValidateForgotPasswordToken(string token)
        {
            BaseResponse result = null;
            // The token is forwarded unchanged; a failure returns an Error BaseResponse instead of
            // throwing.
            Call(proxy => { result = proxy.ValidateForgotPasswordToken(token); },
                 error => { result = new BaseResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message }; });
            return result;
        }

        /// <summary>
        /// Tüm login kayıtlarını döndürür.
        /// </summary>
        /// <returns></returns>
        public GetLoginsResponse GetLogins()
        {
            GetLoginsResponse result = null;
            // No request parameters are sent; failures come back as an Error GetLoginsResponse.
            Call(proxy => { result = proxy.GetLogins(); },
                error => { result = new GetLoginsResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message }; });
            return result;
        }

        /// <summary>
        /// Req nesnesine gore lisans degeri doner.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetLogoLicenseValueResponse GetLogoLicenseValue(GetLogoLicenseValueRequest request)
        {
            GetLogoLicenseValueResponse result = null;
            // The request goes through unchanged, and failures are wrapped in an Error
            // GetLogoLicenseValueResponse.
            Call(proxy => { result = proxy.GetLogoLicenseValue(request); },
                error => { result = new GetLogoLicenseValueResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message }; });
            return result;
        }

        /// <summary>
        /// SSO'da appId ve ModelName tanimli ise dogrulama sonucu hazirlayip doner.
        /// </summary>
        /// <param name="appId">HR Application Id</param>
        /// <param name="moduleId">Moduler tablosundan alinan Id</param>
        /// <returns></returns>
        public BaseResponse CheckModuleExist(int appId, int moduleId)
        {
            BaseResponse result = null;
            // Both ids go to the service as separate arguments; the existence result, or an Error
            // response on failure, is returned as a BaseResponse.
            Call(proxy => { result = proxy.CheckModuleExist(appId, moduleId); },
                error => { result = new BaseResponse { ResultCode = ResultCodes.Error, ResultMessage = error.Message }; });
            return result;
        }

        public int CheckDomainUser(string domainUserName)
        {
            // The error handler sets 0, which is also the starting value, so a failed call cannot
            // be told apart from a service reply of 0.
            int result = 0;
            Call(proxy => { result = proxy.CheckDomainUser(domainUserName); },
                error => result = 0);

            return result;
        }




    }
}
