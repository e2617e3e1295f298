/*
 * Authenticates a login against the SSO service and the HR database, then fills the per-request
 * LogonDetail.Current and the caller's LoginInfo. LogIn either reuses an active SSO login named by
 * loginInfo.UId or verifies the credentials and later registers a new SSO login. In between, it
 * resolves the employee number and company, the HR user record and the employee's active flag, and
 * returns a failed AuthResult at the first check that fails. CheckLogIn and LogOff later act on
 * the same UId: the first asks the SSO service whether that login is still valid, and the second
 * removes it under the same application id.
 */
using HR.Rest.Core.Extensions;
using HR.Rest.Core.Models.Common;
using HR.Rest.Core.Security.OAuth;
using HR.Rest.Core.Security.SSO;
using Dorlevel.Framework.Core.DataAccess;
using Dorlevel.Framework.Resource;
using Dorlevel.Framework.SsoService.SsoContracts;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Framework.SsoService.SsoContracts.Response;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.HR.DataAccess.Account;
using Dorlevel.HR.DataAccess.Repository;
using Dorlevel.HR.DataAccess.User;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Entity.User;
using Dorlevel.HR.DTO.General;
using Dorlevel.HR.Lib;
using Dorlevel.HR.Lib.Helpers.B2E;
using Dorlevel.HR.Resource;
using NHibernate;
using System;
using System.Linq;
using Dorlevel.HR.Lib.Authorization;
using Dorlevel.HR.Lib.Authorization.Entity;
using Dorlevel.Framework.Core.DataAccess.Criteria;
using Dorlevel.Framework.Entity.Common;

namespace HR.Rest.Core.Security
{
    public class SsoApiAuthentication: IOAuthAuthentication
    {
        /// <summary>
        /// Application id sent to the SSO service both when a login is added and when it is
        /// removed, so LogIn and LogOff must see the same value; ProductConf.IsLogo chooses it when
        /// the instance is created.
        /// </summary>
        private int _appId = ProductConf.IsLogo ? 20 : 22;
        private readonly Repository<HRUserBaseEntity> _hrUserBaseRepository = new Repository<HRUserBaseEntity>();
        private readonly Repository<EmployeeAllEntity> _employeeRepository = new Repository<EmployeeAllEntity>();
        private readonly SsoUserDAO _ssoUserDao = new SsoUserDAO();

        /// <summary>
        /// Returns a successful AuthResult only after every check passes; by then loginInfo has
        /// been updated in place (UId, CompanyId, SsoUserId, UserId, UserName and, for employees,
        /// the employee fields) and LogonDetail.Current holds the session.
        /// </summary>
        public AuthResult LogIn(LoginInfo loginInfo)
        {
            // Company-type pattern passed to both employee lookups below; the HR user lookup
            // instead matches Company against the numeric company id followed by "RCNIK".
            var erpCompanyType = "%RCNIK%";
            SsoUserDTO verifiedSsoUser = null;

            HRUserBaseEntity hrUserBase = null;
            EmployeeAllEntity employee = null;

            // A non-empty UId means the client already holds an SSO login, so it is looked up
            // among the SSO service's active logins instead of checking a password.
            var lodgedIn = !string.IsNullOrEmpty(loginInfo.UId);
            if (lodgedIn)
            {
                //IsActive kontrolu için
                var activeSsoLogin = SsoWebApiManager.GetLogins().Logins.Where(i => i.UId == loginInfo.UId);
                // No active login with that UId ends the attempt with the ActiveLoginNotFound
                // message.
                if (activeSsoLogin.Count() == 0)
                    return ActiveSsoLoginNotFound(loginInfo);

                var loginDto = activeSsoLogin.First();
                // The SSO user is loaded through SsoUserDAO by the login's username and mapped to
                // the same DTO type that VerifyUser returns, so the rest of the method treats both
                // paths alike.
                var ssoUser = _ssoUserDao.GetSsoUserByUsername(loginDto.Username);
                verifiedSsoUser = new Mapper.SsoUserMapper().SsoUserEntityToSsoUserDto(ssoUser);
            }
            else
            {
                // Any non-success result (unknown user, wrong password) is refused with the SSO
                // service's message.
                var r = SsoWebApiManager.VerifyUser(loginInfo);
                if (r.ResultCode != Dorlevel.Framework.SsoService.SsoContracts.Enums.ResultCodes.Success)
                    return new AuthResult()
                    {
                        ErrorCode = 404,
                        IsSuccessful = false,
                        AuthInfo = new AuthInfo() { LoginInfo = loginInfo },
                        ErrorDesc = r.ResultMessage.ConvertToLocalizedMessage()
                    };

                verifiedSsoUser = r.SsoUserDTO;
            }
            int company = loginInfo.CompanyId;
            var empNo = string.Empty;

            try
            {
                // CompanyId 0 means no company was chosen: FetchEmpBySsoUserId then fills company
                // through the ref argument, and it is written back to loginInfo so every later
                // step, including the HR user key, uses the resolved id.
                if (company != 0)
                    empNo = UserDAO.FetchEmpBySsoUserIdAndCompanyId(verifiedSsoUser.Id, erpCompanyType, company);
                else
                {
                    empNo = UserDAO.FetchEmpBySsoUserId(verifiedSsoUser.Id, erpCompanyType, ref company);
                    loginInfo.CompanyId = company;
                }

                // A blank employee number means no employee matched this SSO user and company.
                if (string.IsNullOrWhiteSpace(empNo))
                    return new AuthResult()
                    {
                        ErrorCode = 404,
                        IsSuccessful = false,
                        AuthInfo = new AuthInfo() { LoginInfo = loginInfo },
                        ErrorDesc = NLanguageResource.Translate(LangEmployee.EmployeeNotFoundOrPassive)
                    };
            }
            catch (NonUniqueResultException)
            {
                // NHibernate's NonUniqueResultException from the lookup means more than one row
                // matched, which is reported to the user as multiple companies not being allowed.
                return new AuthResult()
                {
                    ErrorCode = 404,
                    IsSuccessful = false,
                    AuthInfo = new AuthInfo() { LoginInfo = loginInfo },
                    ErrorDesc = NLanguageResource.Translate(LangEmployee.MultipleCompanyNotAllowed)
                };
            }

            loginInfo.SsoUserId = verifiedSsoUser.Id;
            // The HR user is keyed by both the SSO user id and the company string; for example
            // CompanyId 3 matches Company "3RCNIK".
            hrUserBase = _hrUserBaseRepository.Get(i => i.SsoUserId == verifiedSsoUser.Id && i.Company == (loginInfo.CompanyId + "RCNIK"));
            // A record whose SsoUserId is null is refused like a missing one, which lets later
            // code read SsoUserId.Value without another check.
            if (hrUserBase.NotAssigned() || !hrUserBase.SsoUserId.HasValue)
            {
                return new AuthResult()
                {
                    ErrorCode = 404,
                    IsSuccessful = false,
                    AuthInfo = new AuthInfo() {LoginInfo = loginInfo},
                    ErrorDesc = string.Format(NLanguageResource.Translate(LangEmployee.UserNotFound), loginInfo.CompanyId, loginInfo.UserName)
                };
            }

            // Users without an EmployeeId skip these employee checks here and the employee-based
            // LoginInfo fields at the end.
            if (hrUserBase.EmployeeId.HasValue)
            {
                employee = _employeeRepository.GetById(hrUserBase.EmployeeId.Value);
                if (employee.NotAssigned())
                {
                    return new AuthResult()
                    {
                        ErrorCode = 404,
                        IsSuccessful = false,
                        AuthInfo = new AuthInfo() {LoginInfo = loginInfo},
                        ErrorDesc = NLanguageResource.Translate(LangEmployee.EmployeeNotFoundOrPassive)
                    };
                }
                // An unset Active flag counts as passive, and this case returns 403 rather than
                // the 404 used for missing records.
                if (!employee.Active.HasValue || employee.Active == Dorlevel.HR.Entity.YesNoEnum.No)
                {
                    return new AuthResult()
                    {
                        ErrorCode = 403,
                        AuthInfo = new AuthInfo() {LoginInfo = loginInfo},
                        IsSuccessful = false,
                        ErrorDesc = NLanguageResource.Translate(LangEmployee.EmployeePasiveAccess)
                    };
                }
            }

            // The reuse path only copies SSO identity into LogonDetail.Current; the credential
            // path registers a new login whose UId is a fresh GUID, returned to the caller in
            // loginInfo for later CheckLogIn and LogOff calls.
            if (lodgedIn)
                SetLogonDetailSsoFields(verifiedSsoUser);
            else
            {
                var uId = Guid.NewGuid().ToString();
                loginInfo.UId = uId;
                var addLoginResponse = SsoWebApiManager.AddLogin(new Dorlevel.Framework.SsoService.SsoContracts.DTO.LoginDTO()
                {
                    UId = uId,
                    Username = loginInfo.UserName,
                    Password = loginInfo.Password,
                    PasswordEncrypted = false,
                    AppId = _appId,
                    UserSid = hrUserBase.SsoUserId.ToString(),
                    ComputerName = loginInfo.ComputerName,
                    IpAddress = loginInfo.IpAddress
                });

                // On ConcurrentLogin the user's existing active login, found by username, is
                // adopted instead, and its UId replaces the new GUID in loginInfo.
                if (addLoginResponse.ResultCode == Dorlevel.Framework.SsoService.SsoContracts.Enums.ResultCodes.ConcurrentLogin)
                {
                    var uid = SsoWebApiManager.GetLogins().Logins.FirstOrDefault(i => i.Username == verifiedSsoUser.Username);
                    if (uid.NotAssigned())
                        return ActiveSsoLoginNotFound(loginInfo);
                    
                    loginInfo.UId = uid.UId;
                    SetLogonDetailSsoFields(verifiedSsoUser);
                }
                else if (addLoginResponse.ResultCode != Dorlevel.Framework.SsoService.SsoContracts.Enums.ResultCodes.Success
                    && addLoginResponse.ResultCode != Dorlevel.Framework.SsoService.SsoContracts.Enums.ResultCodes.UniqueLogin)
                {
                    // Any result other than Success and UniqueLogin is refused with 403, carrying
                    // the SSO result code in CustomCode.
                    return new AuthResult()
                    {
                        ErrorCode = 403,
                        CustomCode = (int)addLoginResponse.ResultCode,
                        AuthInfo = new AuthInfo() { LoginInfo = loginInfo },
                        IsSuccessful = false,
                        ErrorDesc = addLoginResponse.ResultMessage.ConvertToLocalizedMessage()
                    };
                }
                else if (addLoginResponse.Login != null)
                {
                    // On Success or UniqueLogin with a returned login, the session SSO fields come
                    // from that login record rather than from the verified user, including the
                    // password field, user id and login date.
                    LogonDetail.Current.SsoUserName = addLoginResponse.Login.Username;
                    LogonDetail.Current.SsoUserEncPassword = addLoginResponse.Login.Password;
                    LogonDetail.Current.SsoUserSid = hrUserBase.SsoUserId.ToString();
                    LogonDetail.Current.SsoUserId = addLoginResponse.Login.UserId;
                    LogonDetail.Current.LastLoginDate = addLoginResponse.Login.LoginDate;
                }
            }

            // UserName is set to the employee number in memory only; this is the user name the
            // session record and LogonDetail.Current carry.
            hrUserBase.UserName = empNo;

            // This local LogonDetail feeds UpdateNetSession and supplies the values copied into
            // LogonDetail.Current below; BranchId and CompanyId both take the company id, and
            // fields not set here (TenantId, CompanyTitle, KeyValuePairs, ApplicationId) are
            // copied as the new object holds them.
            var logonDetail = new LogonDetail()
            {
                UserId = (int)hrUserBase.UserId,
                UserName = hrUserBase.UserName,
                SsoUserId = hrUserBase.SsoUserId.Value,
                GroupId = -999,
                BranchId = loginInfo.CompanyId,
                CompanyId = loginInfo.CompanyId,
            };

            AccountDAO.UpdateNetSession(logonDetail);

            LogonDetail.Current.IsAuthenticated = true;
            // IsAdmin is only written when the HR user has a value, so an unset flag leaves
            // LogonDetail.Current.IsAdmin unchanged.
            if (hrUserBase.IsAdmin.HasValue)
                LogonDetail.Current.IsAdmin = hrUserBase.IsAdmin.Value == YesNoEnum.Yes;
            LogonDetail.Current.UserId = logonDetail.UserId;
            LogonDetail.Current.UserName = logonDetail.UserName;
            LogonDetail.Current.TenantId = logonDetail.TenantId;
            LogonDetail.Current.BranchId = logonDetail.BranchId;
            LogonDetail.Current.CompanyId = logonDetail.CompanyId;
            LogonDetail.Current.CompanyTitle = logonDetail.CompanyTitle;
            LogonDetail.Current.GroupId = logonDetail.GroupId;
            LogonDetail.Current.KeyValuePairs = logonDetail.KeyValuePairs;
            LogonDetail.Current.PortalType = loginInfo.PortalType;

            // Only UserId, Company and EmployeeId are set on this user-info object; the same
            // instance is stored on the session and passed to HrAuthorizer.LoadUserRights.
            IUserInfo result = new HRUserPEntity()
            {
                UserId = hrUserBase.UserId,
                Company = hrUserBase.Company,
                EmployeeId = hrUserBase.EmployeeId
            };

            LogonDetail.Current.UserInfo = result;

            HrAuthorizer.LoadUserRights(result);

            loginInfo.PId = logonDetail.ApplicationId;
            loginInfo.UserId = hrUserBase.UserId;
            // The returned user name is the SSO username, not the employee number put on the
            // session.
            loginInfo.UserName = verifiedSsoUser.Username;
            // The employee-only fields are filled only when the employee was loaded and passed the
            // checks above.
            if (hrUserBase.EmployeeId.HasValue && employee != null)
            {
                loginInfo.EmployeeId = hrUserBase.EmployeeId.Value;
                if (hrUserBase.IsAdmin.HasValue)
                    loginInfo.IsAdmin = hrUserBase.IsAdmin.Value == YesNoEnum.Yes;
                if (hrUserBase.HrAdmin.HasValue)
                    loginInfo.IsHRAdmin = hrUserBase.HrAdmin.Value == 1;
                loginInfo.Name = string.Format("{0} {1}", employee.Name, employee.Surname);
                // For non-admins, supervisor status comes from a query for employees whose
                // SupervisorId is this employee within the same company (EntityId); Supervises
                // receives their EmployeeIds and IsSuperVisor is true when there is at least one.
                // Admins skip the query, leaving both fields as loginInfo already had them.
                if (!loginInfo.IsAdmin)
                {
                    var supers = _employeeRepository.GetPageOf(new FilterDTO()
                    {
                        Fields = new System.Collections.Generic.List<string>() {
                            "EmployeeId",

                        },
                        Criteria = new NCriteria("SupervisorId", NCrType.Equal, hrUserBase.EmployeeId.Value) & new NCriteria("EntityId", NCrType.Equal, loginInfo.CompanyId)
                    });

                    loginInfo.IsSuperVisor = supers.Items.Any();
                    loginInfo.Supervises = supers.Items.Select(i => i.EmployeeId).ToArray();
                }
            }

            return new AuthResult()
            {
                IsSuccessful = true,
                AuthInfo = new AuthInfo()
                {
                    LoginInfo = loginInfo
                }
            };
        }

        /// <summary>
        /// Shared 404 result for both places where an active SSO login is required but cannot be
        /// found.
        /// </summary>
        private AuthResult ActiveSsoLoginNotFound(LoginInfo loginInfo)
        {
            return new AuthResult()
            {
                ErrorCode = 404,
                IsSuccessful = false,
                AuthInfo = new AuthInfo() { LoginInfo = loginInfo },
                ErrorDesc = NLanguageResource.Translate(LangEmployee.ActiveLoginNotFound)
            };
        }

        /// <summary>
        /// Copies identity from the SSO user DTO into the session; used on the paths that reuse an
        /// existing login, where no new login record is returned.
        /// </summary>
        private void SetLogonDetailSsoFields(SsoUserDTO ssoUser)
        {
            LogonDetail.Current.SsoUserName = ssoUser.Username;
            LogonDetail.Current.SsoUserEncPassword = ssoUser.Password;
            LogonDetail.Current.SsoUserSid = ssoUser.Id.ToString();
            LogonDetail.Current.SsoUserId = ssoUser.Id;
        }

        /// <summary>
        /// Asks the SSO service whether the login UId is still valid; Success and UniqueLogin pass
        /// unless the returned login has UserId 0 and a blank username, which is refused as well.
        /// Exceptions are logged and come back as a failed result, and no ErrorCode is set on any
        /// result here.
        /// </summary>
        public AuthResult CheckLogIn(LoginInfo loginInfo)
        {
            try
            {
                var checkLoginResponse = SsoWebApiManager.CheckLogin(loginInfo.UId, "");
                if (checkLoginResponse.ResultCode != Dorlevel.Framework.SsoService.SsoContracts.Enums.ResultCodes.Success && checkLoginResponse.ResultCode != Dorlevel.Framework.SsoService.SsoContracts.Enums.ResultCodes.UniqueLogin)
                {
                    return new AuthResult()
                    {
                        AuthInfo = new AuthInfo() { LoginInfo = loginInfo },
                        IsSuccessful = false,
                        ErrorDesc = checkLoginResponse.ResultMessage
                    };
                }
                else if (checkLoginResponse.Login.Assigned() && checkLoginResponse.Login.UserId == 0 && string.IsNullOrWhiteSpace(checkLoginResponse.Login.Username))
                {
                    return new AuthResult()
                    {
                        AuthInfo = new AuthInfo() { LoginInfo = loginInfo },
                        IsSuccessful = false,
                        ErrorDesc = checkLoginResponse.ResultMessage
                    };
                }
            }
            catch (Exception ex)
            {
                ex.LogExceptionToElmah();
                return new AuthResult()
                {
                    AuthInfo = new AuthInfo() { LoginInfo = loginInfo },
                    IsSuccessful = false,
                    ErrorDesc = ex.GetError(true)
                };
            }

            return new AuthResult()
            {
                AuthInfo = new AuthInfo() { LoginInfo = loginInfo },
                IsSuccessful = true
            };
        }

        /// <summary>
        /// Removes the SSO login under the same _appId that LogIn registered it with; only Success
        /// counts as logged off, and exceptions come back as a failed result carrying the error
        /// text.
        /// </summary>
        public AuthResult LogOff(LoginInfo loginInfo)
        {
            try
            {
                var removeLoginResponse = SsoWebApiManager.RemoveLogin(loginInfo.UId, 0, _appId);
                if (removeLoginResponse.ResultCode != Dorlevel.Framework.SsoService.SsoContracts.Enums.ResultCodes.Success)
                {
                    return new AuthResult()
                    {
                        AuthInfo = new AuthInfo() { LoginInfo = loginInfo },
                        IsSuccessful = false,
                        ErrorDesc = removeLoginResponse.ResultMessage
                    };
                }
            }
            catch (Exception ex)
            {
                return new AuthResult()
                {
                    AuthInfo = new AuthInfo() { LoginInfo = loginInfo },
                    IsSuccessful = false,
                    ErrorDesc = ex.GetError(true)
                };
            }

            return new AuthResult()
            {
                AuthInfo = new AuthInfo() { LoginInfo = loginInfo },
                IsSuccessful = true
            };
        }
    }
}
