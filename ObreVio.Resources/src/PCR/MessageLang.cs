namespace ObreVio.Resources.PCR
{
    /// <summary>Keys of the message texts the web UI shows (read by name through the localizer).</summary>
    public static class MessageLang
    {
        public const string ErrorDuringOperation = nameof(ErrorDuringOperation);
        public const string NewPasswordandRepeatdoesnotMatch = nameof(NewPasswordandRepeatdoesnotMatch);
        public const string OperationSuccessful = nameof(OperationSuccessful);
        public const string PleaseCheckYourPasswordInformation = nameof(PleaseCheckYourPasswordInformation);
        public const string YouCanLoginWithYourNewPassword = nameof(YouCanLoginWithYourNewPassword);
    }

    /// <summary>Keys of the exception texts the web UI shows.</summary>
    public static class ExceptionMessageLang
    {
        public const string ErrorOccuredDuringLogin = nameof(ErrorOccuredDuringLogin);
        public const string YouWillBeRedirectedToLoginPage = nameof(YouWillBeRedirectedToLoginPage);
    }
}

namespace ObreVio.Resources.PCR
{
    /// <summary>Keys of the general table texts the web UI shows.</summary>
    public static class GeneralTable
    {
        public const string OperationSuccessful = nameof(OperationSuccessful);
    }
}
