/*
 * Result codes with implicit values counted from 0, so Success is 0 and also the default.
 * Inserting a member in the middle shifts the value of every later member.
 */
namespace ObreVio.Objects.Enums
{
    public enum ResultCodes
    {
        Success,
        Warning,
        Error,
        UserNotFound,
        PasswordInvalid,
        DisabledUser,
        NotAuthorized,
        RemoteSessionViolation,
        LoggedInFromDifferentUid,
        MaxUserCountExceeded,
        RemoteAccessOnlyAllowedInWindows,
        NetFramework20MustBeInstalledOnRemoteMachine,
        BadRequest,
        PasswordCannotBeEmpty,
        AlreadyMappedSsoUser,
        UsernameAlreadyExist,
        UserNotFoundInDomain,
        ChangePassword,
        ActivationExpired,
        AppNotFound
    }
}
