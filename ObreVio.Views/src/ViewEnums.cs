// Codes the views write into their pages' scripts and compare there (names the views use and no
// other file holds; numbered in the order the views list them, but for the leave forms' codes, the survey
// list's codes and the tabs' notification codes below).
namespace AspNetCore
{
    using ObreVio.Service.Client;
    using Kind = ObreVio.Objects.Enums.DailyOrHourlyEnum;
    using NotificationModule = ObreVio.Objects.Enums.Notification.ModuleEnum;

    // The leave forms compare these codes with the selected absence type's DailyOrHourly: each form
    // names the type's seven kinds in words of its own, so each code has the value of the kind it
    // stands for (whole days, hours or minutes within a day, and their mixes).
    public enum DailyHourly { None = (int)Kind.DailyHourly, FullDay = (int)Kind.Daily, Hourly = (int)Kind.Hourly, Daily = (int)Kind.Minute, DailyBetweenDays = (int)Kind.DailyHourlyMinute, WorkHour = (int)Kind.DailyMinute, HourBetweenDays = (int)Kind.HourlyMinute }
    public enum RequestDurationTypeEnum { None = (int)Kind.DailyHourly, FullDay = (int)Kind.Daily, Hour = (int)Kind.Hourly, Day = (int)Kind.Minute, Undefined = (int)Kind.DailyHourlyMinute, Month = (int)Kind.DailyMinute, Minute = (int)Kind.HourlyMinute }
    public enum Leaveprocess { WithHour = (int)Kind.DailyHourly, WithOutHour = (int)Kind.Daily, DailyPayment = (int)Kind.Hourly, HourInDay = (int)Kind.Minute, WithOutHourToMinute = (int)Kind.DailyHourlyMinute, HourInMinute = (int)Kind.DailyMinute, MinuteInHour = (int)Kind.HourlyMinute }

    public partial class Views_Leave_EditRequested
    {
        // The request edit form's own words for the same kinds.
        public enum DailyHourly { None = (int)Kind.DailyHourly, Daily = (int)Kind.Daily, Monthly = (int)Kind.Hourly, Weekly = (int)Kind.Minute, Minutely = (int)Kind.DailyHourlyMinute, Hourly = (int)Kind.DailyMinute, Freelanced = (int)Kind.HourlyMinute }
    }
    public partial class Views_Leave_EditUsed
    {
        // The used leave form's own words for the same kinds (in the names of the type's enum).
        public enum DailyOrHourlyEnum { None = (int)Kind.DailyHourly, Daily = (int)Kind.Daily, Hourly = (int)Kind.Hourly, Weekly = (int)Kind.Minute, Hourly1 = (int)Kind.DailyHourlyMinute, MultipleHourly1 = (int)Kind.DailyMinute, Multiplehourly = (int)Kind.HourlyMinute }
    }
    public partial class Views_Leave_EditCanceled
    {
        // The canceled leave form's own words for the same kinds.
        public enum DailyOrHourlyEnum { None = (int)Kind.DailyHourly, Daily = (int)Kind.Daily, Hourly = (int)Kind.Hourly, Timely = (int)Kind.Minute, HourlyAndMinutely = (int)Kind.DailyHourlyMinute, Weekly = (int)Kind.DailyMinute, Unpaid = (int)Kind.HourlyMinute }
    }
    public enum AbsenteeDailyHourlyEnum { None = 0, Daily = 1, Hourly = 2, Fixed = 3, FixedDaily = 4, FixedHourly = 5, FixedMinute = 6 }
    public enum QuestionType { SingleSelect = 1, MultiSelect = 2, FreeText = 3, Date = 4 }
    public enum ProcessTypeEnum { LeaveRequest = 1, LeaveUsed = 2, LeaveCancellation = 3, AbsenceType = 4, CashAdvance = 5, DrivingLicense = 6, Performance = 7, Training = 8, WorkPerform = 9 }
    public enum PerformanceProcess { DefineTargetSet = 1, SetEvaluationResultPeople = 2, Evaluation = 3, EvaluationCompleted = 4, Approve = 5 }
    public enum RequestStatus { Approved = 1, Rejected = 2, Finalized = 3 }
    // The dashboard's survey list compares these with a survey's AnswerStatus, the API's SurveyAnswerStatusEnum:
    // a half answered one shows its progress, an answered one the done mark (the API sends no reached-max code).
    public enum AnswerStatus { Incomplete = (int)ObreVio.Objects.Enums.SurveyAnswerStatusEnum.HalfAnswered, Complete = (int)ObreVio.Objects.Enums.SurveyAnswerStatusEnum.AnswerCompleted, ReachedMaxSubmissionCount = 3 }
    // A tab's markAsReadByTab(module, tab): the module and tab its page's unread count is read with
    // (GetUnreadNotificationCountByTab in the page's controller).
    public enum TabVisibility { SuggestionComplaint = (int)NotificationModule.SuggestionComplaint }
    public enum TabViewNotificationType { Notification = (int)ObreVio.Objects.Enums.EducationTabEnum.MyEducationRequests }
    public enum TabViewItemType { Approve = (int)NotificationModule.Education }
    public enum SuggestionComplaintSubtab { SuggestionAssignments = 1 }
    public enum SubTabMarkers { TwoTab_Finance_MyAdvanceRequests_TwoTab = 1 }
    public enum MenuMarkers { SubTab2 = (int)NotificationModule.Finance }
    public enum NotificationsType { Comment = 1 }
    public enum NotificationTab { Mine = (int)NotificationModule.LHR }
    public enum RealizationConditionEnum { OneOfSubconditions = 1 }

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
