/*
 * Groups string constants whose values repeat their own member names. They cover greetings,
 * operation results, login and session errors, leave and request labels, status words,
 * relative-time phrases and service connection errors. Because they are const, the compiler copies
 * each value into every assembly that references it, so changing a value here reaches callers only
 * once they are rebuilt. The class holds no state and no methods, so no call order matters.
 * Several names also appear in LangLDisplay or LangModel with identical values, so those constants
 * compare equal across the classes.
 */
namespace ObreVio.Resources
{
	/// <summary>
	/// Declares no constructor and no instance members, and C# makes const members implicitly
	/// static. An instance therefore carries nothing, and each constant is reached through the
	/// class name, as in LangController.UserNotFound.
	/// </summary>
	public class LangController
	{

		/// <summary>
		/// Each value equals its member name character for character, including case. Code
		/// comparing against the literal text or against the constant therefore gets the same
		/// result. Keeping that pairing is the rule every entry in this class follows.
		/// </summary>
		public const string CannotBeEmpty = "CannotBeEmpty";
		public const string Leaves = "Leaves";
		public const string Finance = "Finance";
		public const string Performance = "Performance";
		public const string Education = "Education";
		public const string PersonalInformation = "PersonalInformation";
		public const string Debit = "Debit";
		public const string Organisation = "Organisation";
		public const string Hello = "Hello";
		/// <summary>
		/// These three are distinct values, so a string matched against them selects at most one of
		/// them.
		/// </summary>
		public const string OperationFailed = "OperationFailed";
		public const string OperationSuccessful = "OperationSuccessful";
		public const string ErrorDuringOperation = "ErrorDuringOperation";
		/// <summary>
		/// The value matches the name exactly, including its lowercase "and", "does" and "not". An
		/// ordinal comparison against a differently cased spelling does not match it.
		/// </summary>
		public const string NewPasswordandRepeatdoesnotMatch = "NewPasswordandRepeatdoesnotMatch";
		public const string ErrorOccuredOnAdvanceRequest = "ErrorOccuredOnAdvanceRequest";
		public const string UserNotFoundInCompany = "UserNotFoundInCompany";
		public const string UserNotFound = "UserNotFound";
		/// <summary>
		/// EmployeeNotFoundForGivenSsoUser is a separate value from UserNotFound and
		/// UserNotFoundInCompany, so each not-found outcome can be told apart by plain string
		/// equality.
		/// </summary>
		public const string EmployeeNotFoundForGivenSsoUser = "EmployeeNotFoundForGivenSsoUser";
		public const string InvalidPassword = "InvalidPassword";
		public const string YouNeedToChangeYourPassword = "YouNeedToChangeYourPassword";
		/// <summary>
		/// OnlyOneSessionCanBeExistsWithSameUsername differs from
		/// SsoSameLoginExistsFromDifferentConnectionMessage further down, so the two never compare
		/// equal.
		/// </summary>
		public const string OnlyOneSessionCanBeExistsWithSameUsername = "OnlyOneSessionCanBeExistsWithSameUsername";
		public const string EmployeeCantHaveUsersOnMultipleCompanies = "EmployeeCantHaveUsersOnMultipleCompanies";
		public const string ErrorOccuredWhileConnectingToDatabase = "ErrorOccuredWhileConnectingToDatabase";
		public const string NoConnectionCouldBeMadeToTargetMachine = "NoConnectionCouldBeMadeToTargetMachine";
		public const string ErrorOnAbsenceRequest = "ErrorOnAbsenceRequest";
		/// <summary>
		/// NameSurname has the same value here as in LangLDisplay and LangModel, so any of the
		/// three can stand in for another in a comparison.
		/// </summary>
		public const string NameSurname = "NameSurname";
		public const string PositionName = "PositionName";
		public const string DeservedDays = "DeservedDays";
		public const string UsedDays = "UsedDays";
		public const string RemainingDays = "RemainingDays";
		public const string Leave = "Leave";
		public const string AllMyTeam = "AllMyTeam";
		public const string LevelConnectedToMyTeam = "LevelConnectedToMyTeam";
		public const string MyFunctionalTeam = "MyFunctionalTeam";
		/// <summary>
		/// Level holds the same value as LangLDisplay.Level.
		/// </summary>
		public const string Level = "Level";
		public const string ShowAll = "ShowAll";
		/// <summary>
		/// Day and Hour, together with Minute below, name time units only; this class does no
		/// conversion between them.
		/// </summary>
		public const string Day = "Day";
		public const string Hour = "Hour";
		public const string AttemptedToPerformUnauthorizedOperation = "AttemptedToPerformUnauthorizedOperation";
		public const string BeginDateCantBeGreaterThenEndDate = "BeginDateCantBeGreaterThenEndDate";
		public const string WithReason = "WithReason";
		public const string DateRange = "DateRange";
		public const string WithName = "WithName";
		public const string TypeIn = "TypeIn";
		public const string HasBeenRequested = "HasBeenRequested";
		public const string Minute = "Minute";
		public const string EducationPlanParticipationRequest = "EducationPlanParticipationRequest";
		public const string ThisEducation = "ThisEducation";
		public const string Participation = "Participation";
		public const string DocumentProcessDescriptionForDocumentAdd = "DocumentProcessDescriptionForDocumentAdd";
		public const string PersonelRequestDesc = "PersonelRequestDesc";
		public const string SuggestionFeedback = "SuggestionFeedback";
		public const string AllCategories = "AllCategories";
		/// <summary>
		/// These two keep the target and scale outcomes together in one value each, and the adding
		/// and updating cases are separate strings.
		/// </summary>
		public const string TargetIsAddedButErrorOccuredDuringScaleAddingOperation = "TargetIsAddedButErrorOccuredDuringScaleAddingOperation";
		public const string TargetIsUpdatedButErrorOccuredDuringScaleUpdateOperation = "TargetIsUpdatedButErrorOccuredDuringScaleUpdateOperation";
		public const string Photos = "Photos";
		public const string CommonDocuments = "CommonDocuments";
		public const string CommonOnCompanies = "CommonOnCompanies";
		public const string CompanySpecific = "CompanySpecific";
		public const string Survey = "Survey";
		public const string YourAnswersSavedPleaseCompleteSurveyBeforeSurveyBroadcastTimeExpires = "YourAnswersSavedPleaseCompleteSurveyBeforeSurveyBroadcastTimeExpires";
		public const string YourSurveyHasBeenDeliveredThankYouForYourContribution = "YourSurveyHasBeenDeliveredThankYouForYourContribution";
		public const string ServerConnectionError = "ServerConnectionError";
		public const string CannotViewPayroll = "CannotViewPayroll";
		/// <summary>
		/// Seven status-group labels. UsedApprovedOnes and CancelledApprovedOnes are separate
		/// values from UsedOnes and CancelledOnes, so a match on one never picks up the other.
		/// </summary>
		public const string RequestedOnes = "RequestedOnes";
		public const string ApprovedOnes = "ApprovedOnes";
		public const string UsedOnes = "UsedOnes";
		public const string UsedApprovedOnes = "UsedApprovedOnes";
		public const string RejectedOnes = "RejectedOnes";
		public const string CancelledOnes = "CancelledOnes";
		public const string CancelledApprovedOnes = "CancelledApprovedOnes";
		public const string ErrorOccuredDuringLogin = "ErrorOccuredDuringLogin";
		public const string PleaseTryAgain = "PleaseTryAgain";
		public const string YouWillBeRedirectedToLoginPage = "YouWillBeRedirectedToLoginPage";
		public const string ErrorOccuredDuringPasswordChangeOperation = "ErrorOccuredDuringPasswordChangeOperation";
		public const string PleaseCheckYourPasswordInformation = "PleaseCheckYourPasswordInformation";
		public const string YouCanLoginWithYourNewPassword = "YouCanLoginWithYourNewPassword";
		/// <summary>
		/// Each Sso entry has its own value, distinct from the plain login constants above such as
		/// InvalidPassword or YouNeedToChangeYourPassword.
		/// </summary>
		public const string ActiveSsoLoginNotFound = "ActiveSsoLoginNotFound";
		public const string InvalidLanguage = "InvalidLanguage";
		public const string SsoInvalidUsernameMessage = "SsoInvalidUsernameMessage";
		public const string SsoInvalidPasswordMessage = "SsoInvalidPasswordMessage";
		public const string SsoSameLoginExistsFromDifferentConnectionMessage = "SsoSameLoginExistsFromDifferentConnectionMessage";
		public const string SsoPasswordNeedsToBeChangedMessage = "SsoPasswordNeedsToBeChangedMessage";
		public const string RequestCompleted = "RequestCompleted";
		/// <summary>
		/// Approved and Rejected have the same values as the constants of those names in
		/// LangLDisplay and LangModel. Requested, Accepted, Realized and Cancelled exist only in
		/// this class.
		/// </summary>
		public const string Approved = "Approved";
		public const string Rejected = "Rejected";
		public const string Requested = "Requested";
		public const string Accepted = "Accepted";
		public const string Realized = "Realized";
		public const string Cancelled = "Cancelled";
		public const string ConfirmationProcessPerformed = "ConfirmationProcessPerformed";
		public const string RejectionProcessPerformed = "RejectionProcessPerformed";
		/// <summary>
		/// These two values differ only by "Deleted" and by "Operation" against "Operations", so
		/// any comparison against them must use the exact spelling.
		/// </summary>
		public const string CannotPerformedAnyOperationOnDeletedAbsentee = "CannotPerformedAnyOperationOnDeletedAbsentee";
		public const string CannotPerformedAnyOperationsOnAbsentee = "CannotPerformedAnyOperationsOnAbsentee";

		/// <summary>
		/// Relative-time phrases for seven units, from seconds up to years. Each unit has a
		/// singular form (OneSecondAgo, AMinuteAgo, AnHourAgo, Yesterday, OneWeekAgo, OneMonthAgo,
		/// OneYearAgo) paired with a plural form, fourteen constants in all. The constants only
		/// name the phrases; nothing here picks a unit or a form for a given time span.
		/// </summary>
		public const string OneSecondAgo = "OneSecondAgo";
		public const string SecondsAgo= "SecondsAgo";
		public const string AMinuteAgo = "AMinuteAgo";
		public const string MinutesAgo= "MinutesAgo";
		public const string AnHourAgo= "AnHourAgo";
		public const string HoursAgo= "HoursAgo";
		public const string Yesterday= "Yesterday";
		public const string DaysAgo= "DaysAgo";
		public const string OneWeekAgo= "OneWeekAgo";
		public const string WeeksAgo= "WeeksAgo";
		public const string OneMonthAgo= "OneMonthAgo";
		public const string MonthsAgo = "MonthsAgo";
		public const string OneYearAgo = "OneYearAgo";
		public const string YearsAgo = "YearsAgo";

		/// <summary>
		/// Service connection and process errors. Their values keep the member names' exact
		/// spelling, including RestSevice, so matching text must use that same spelling.
		/// </summary>
		public const string Activities = "Activities";
		public const string CannotConnectToRest = "CannotConnectToRest";
		public const string UnexpectedErrorOccuredDuringTheProcess = "UnexpectedErrorOccuredDuringTheProcess";
		public const string RestSeviceAddressNotFound = "RestSeviceAddressNotFound";
		public const string CannotReachRestSeviceUrl = "CannotReachRestSeviceUrl";

		/// <summary>
		/// Request and approval kinds, one value each. AbsenteeRequest, AbsenteeUsage and
		/// AbsenteeCancellation are three separate strings even though they share a prefix.
		/// </summary>
		public const string AbsenteeRequest = "AbsenteeRequest";
		public const string AbsenteeUsage = "AbsenteeUsage";
		public const string PerRequest = "PerRequest";
		public const string EducationRequest = "EducationRequest";
		public const string AdvanceRequest = "AdvanceRequest";
		public const string DocumentRequest = "DocumentRequest";
		public const string EducationPlanAttendeeRequest = "EducationPlanAttendeeRequest";
		public const string PerformanceLastApproval = "PerformanceLastApproval";
		public const string AbsenteeCancellation = "AbsenteeCancellation";
		public const string CouldNotFindRequestedSurvey = "CouldNotFindRequestedSurvey";

		/// <summary>
		/// The last four entries are distinct from LangLDisplay.AbsenceTypeName, which has a
		/// different value from AbsenceType.
		/// </summary>
		public const string Scheduler = "Scheduler";
		public const string AbsenceType= "AbsenceType";
		public const string LeaveRequest= "LeaveRequest";
		public const string SubstituteRole = "SubstituteRole";
	}
}
