// Codes the views write into their pages' scripts and compare there (names the views use and no
// other file holds; numbered in the order the views list them).
namespace AspNetCore
{
    using ObreVio.Service.Client;

    public enum DailyHourly { None = 0, Daily = 1, Hourly = 2, Minutely = 3, FullDay = 4, DailyBetweenDays = 5, HourBetweenDays = 6, WorkHour = 7, Weekly = 8, Monthly = 9, Freelanced = 10 }
    public enum RequestDurationTypeEnum { Undefined = 0, None = 1, Day = 2, Hour = 3, Minute = 4, FullDay = 5, Month = 6 }
    public enum Leaveprocess { WithHour = 1, WithOutHour = 2, WithOutHourToMinute = 3, HourInDay = 4, HourInMinute = 5, MinuteInHour = 6, DailyPayment = 7 }
    public enum AbsenteeDailyHourlyEnum { None = 0, Daily = 1, Hourly = 2, Fixed = 3, FixedDaily = 4, FixedHourly = 5, FixedMinute = 6 }
    public enum QuestionType { SingleSelect = 1, MultiSelect = 2, FreeText = 3, Date = 4 }
    public enum ProcessTypeEnum { LeaveRequest = 1, LeaveUsed = 2, LeaveCancellation = 3, AbsenceType = 4, CashAdvance = 5, DrivingLicense = 6, Performance = 7, Training = 8, WorkPerform = 9 }
    public enum PerformanceProcess { DefineTargetSet = 1, SetEvaluationResultPeople = 2, Evaluation = 3, EvaluationCompleted = 4, Approve = 5 }
    public enum RequestStatus { Approved = 1, Rejected = 2, Finalized = 3 }
    public enum AnswerStatus { Incomplete = 0, Complete = 1, ReachedMaxSubmissionCount = 2 }
    public enum TabVisibility { SuggestionComplaint = 1 }
    public enum TabViewNotificationType { Notification = 1 }
    public enum TabViewItemType { Approve = 1 }
    public enum SuggestionComplaintSubtab { SuggestionAssignments = 1 }
    public enum SubTabMarkers { TwoTab_Finance_MyAdvanceRequests_TwoTab = 1 }
    public enum RealizationConditionEnum { OneOfSubconditions = 1 }
    public enum NotificationsType { Comment = 1 }
    public enum NotificationTab { Mine = 0 }
    public enum MenuMarkers { SubTab2 = 2 }

    /// <summary>The login answer codes the login page checks: the same codes the login action sends.</summary>
    public enum LoginResultCode
    {
        CustomerIdNotFound = CustomInfoModelCode.LogoRestClientException,
        InitialPasswordError = CustomInfoModelCode.ShouldHaveChangedPassword
    }

    public static class TargetGroupOperation
    {
        public enum OperationType { AC = 1, AI = 2, BE = 3, EK = 4, H = 5, HD = 6, HR = 7, IET = 8, IHE = 9 }
    }

    public static class Evaluation
    {
        public static class RealizationConditonOperator
        {
            public enum Type { EE = 1 }
        }
    }

    /// <summary>Resource keys of the personal information page's tabs and buttons.</summary>
    public static class LangResource
    {
        public const string Abort = nameof(Abort);
        public const string BankAccountInfo = nameof(BankAccountInfo);
        public const string BodySizesInfo = nameof(BodySizesInfo);
        public const string Communication = nameof(Communication);
        public const string Competence = nameof(Competence);
        public const string DriversLicense = nameof(DriversLicense);
        public const string ForeignLanguage = nameof(ForeignLanguage);
        public const string IdentityInformation = nameof(IdentityInformation);
        public const string MyDocuments = nameof(MyDocuments);
        public const string Passport = nameof(Passport);
        public const string Position = nameof(Position);
        public const string SaveChanges = nameof(SaveChanges);
        public const string StudyInfo = nameof(StudyInfo);
    }

    /// <summary>Resource keys the passport editor names by member.</summary>
    public static class Resources
    {
        public const string NoDataFound = nameof(NoDataFound);
        public const string PassportInformation = nameof(PassportInformation);
    }
}
