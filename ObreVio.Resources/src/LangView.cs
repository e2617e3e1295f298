/*
 * Declares one class of public string constants that act as lookup keys for text shown to users,
 * so callers write a compiler-checked member name instead of a raw string literal. Nearly every
 * value repeats its field name letter for letter. The class has no instance state and no methods.
 * Because each member is const, C# copies its value into every assembly that references it at
 * compile time, so an edited value reaches other assemblies only after they are rebuilt. Nothing
 * in the file resolves a key into text; it only supplies the keys that some other code looks up.
 */
using System;

namespace ObreVio.Resources
{
    /// <summary>
    /// Every member is const, and C# does not allow a const to be reached through an instance, so
    /// entries are always written as LangView.Name. The class is not static, so it can be
    /// constructed, but the resulting object carries nothing. Adding a non-const field or a method
    /// here would be the first state or behaviour the class has.
    /// </summary>
    public class LangView
    {
        /// <summary>
        /// An entry has two parts that change independently. Renaming the identifier changes only
        /// how C# code refers to the key. Editing the quoted value changes the key string that
        /// callers pass on. A rename alone leaves the looked-up text unchanged. A value edit alone
        /// silently points every caller at a different key.
        /// </summary>
        public const string AbsenteeRequestApprovalProcessStatus = "AbsenteeRequestApprovalProcessStatus";
        /// <summary>
        /// Entries are grouped only by position in the file. The compiler treats them as one flat
        /// set of members, so a new identifier must differ from every existing one in the whole
        /// class, not just from its neighbours.
        /// </summary>
        public const string AdditionalInfo = "AdditionalInfo";
        public const string HighSchool = "HighSchool";
        /// <summary>
        /// Because these are compile-time constants, they can appear as case labels in a switch, as
        /// default parameter values, or as attribute arguments. A static readonly string field
        /// could not be used in any of those places.
        /// </summary>
        public const string No = "No";
        /// <summary>
        /// String comparison with == or string.Equals without options is ordinal, and therefore
        /// case-sensitive. A key spelled "yes" in lowercase would not match this value.
        /// </summary>
        public const string Yes = "Yes";
        public const string StudyInfo = "StudyInfo";
        public const string BodySizesInfo = "BodySizesInfo";
        public const string BankAccountInfo = "BankAccountInfo";
        public const string Bank = "Bank";
        public const string Branch = "Branch";
        public const string AccountNo = "AccountNo";
        public const string Iban = "Iban";
        public const string HomePage = "HomePage";
        public const string Leaves = "Leaves";
        /// <summary>
        /// The values are plain words, not culture codes. Nothing here maps them to a CultureInfo
        /// or changes the current culture. They are keys like every other entry.
        /// </summary>
        public const string Turkish = "Turkish";
        public const string English = "English";
        /// <summary>
        /// Identical string literals are interned by the runtime, so every use of this constant
        /// refers to the same string instance. Value comparison still works the same for strings
        /// built at run time with the same characters.
        /// </summary>
        public const string RememberMe = "RememberMe";
        public const string Username = "Username";
        public const string Password = "Password";
        public const string Lang = "Lang";
        /// <summary>
        /// Inside LangView, the simple name System now binds to this constant rather than to the
        /// System namespace. Any code added to this class that needs a type such as System.DateTime
        /// must write it with the global:: prefix, or qualify it through a using directive, to
        /// avoid a compile error.
        /// </summary>
        public const string System = "System";
        public const string Finance = "Finance";
        public const string Performance = "Performance";
        public const string Education = "Education";
        public const string PersonalInformation = "PersonalInformation";
        public const string Organisation = "Organisation";
        public const string ForgotPassword = "ForgotPassword";
        /// <summary>
        /// Signin, Logout, ForgotPassword and the other sign-in related keys hold only label keys.
        /// No credential, session or authentication logic is attached to them.
        /// </summary>
        public const string Signin = "Signin";
        public const string PleaseEnterUserInformation = "PleaseEnterUserInformation";
        public const string SelectLanguage = "SelectLanguage";
        public const string NewEducationRequest = "NewEducationRequest";
        public const string MyRequests = "MyRequests";
        public const string MyEducations = "MyEducations";
        public const string MyTeamEducations = "MyTeamEducations";
        public const string EducationPlans = "EducationPlans";
        public const string RequestDate = "RequestDate";
        public const string EducationPurpose = "EducationPurpose";
        public const string SubEmployeeEducationRequest = "SubEmployeeEducationRequest";
        public const string Logout = "Logout";
        public const string Internal = "Internal";
        /// <summary>
        /// The value is written in capitals exactly like the identifier. Because lookup comparison
        /// is case-sensitive by default, the casing of the value matters as much as its letters.
        /// </summary>
        public const string GSM = "GSM";
        public const string StructureEntranceDate = "StructureEntranceDate";
        public const string OtherLinks = "OtherLinks";
        public const string SharedDocuments = "SharedDocuments";
        public const string SuggestionComplaint = "SuggestionComplaint";
        /// <summary>
        /// The value here is the plural "Debits", so it does not repeat the field name. Code that
        /// builds a key with nameof(LangView.Debit) gets "Debit" and would not match this
        /// constant's value. Use the constant itself when the exact stored key is needed.
        /// </summary>
        public const string Debit = "Debits";
        public const string Photo = "Photo";
        /// <summary>
        /// For entries whose value repeats the identifier, nameof(LangView.Help) and LangView.Help
        /// produce the same string. That equality holds only as long as the value is kept identical
        /// to the name.
        /// </summary>
        public const string Help = "Help";
        public const string ProductTour = "ProductTour";
        /// <summary>
        /// The twelve month keys are declared in calendar order, but declaration order carries no
        /// meaning to the compiler, and reflection does not guarantee field order. Code that needs
        /// a month number must map it explicitly rather than rely on the order of these fields.
        /// </summary>
        public const string January = "January";
        public const string February = "February";
        public const string March = "March";
        public const string April = "April";
        public const string May = "May";
        public const string June = "June";
        public const string July = "July";
        public const string August = "August";
        public const string September = "September";
        public const string October = "October";
        public const string November = "November";
        public const string December = "December";
        public const string PleaseEnterWindosPasswordToGetPayslip = "PleaseEnterWindosPasswordToGetPayslip";
        /// <summary>
        /// Continue, Next, Finish, Okay and similar keys are distinct strings. Providing text for
        /// one of them does not supply text for the others.
        /// </summary>
        public const string Continue = "Continue";
        public const string ShowPayslip = "ShowPayslip";
        public const string RemaningTimeForShowPayslip = "RemaningTimeForShowPayslip";
        public const string ReadAndApprove = "ReadAndApprove";
        public const string ThereIsNoPayrollInfo = "ThereIsNoPayrollInfo";
        /// <summary>
        /// Hour, Day, Week, Month and Minute are separate keys for unit words. No duration
        /// arithmetic or conversion is performed here.
        /// </summary>
        public const string Hour = "Hour";
        public const string Request = "Request";
        public const string Plan = "Plan";

        /// <summary>
        /// The blank line before this group is layout only. The compiler does not check key values
        /// against each other, so two differently named fields holding the same string would
        /// compile without complaint. Search the existing values before adding a new key.
        /// </summary>
        public const string AbsenceType = "AbsenceType";
        public const string AbsenceBeginDate = "AbsenceBeginDate";
        public const string BackToWorkDate = "BackToWorkDate";
        public const string RealAbsenceBeginDate = "RealAbsenceBeginDate";
        public const string RealBackToWorkDate = "RealBackToWorkDate";
        public const string Duration = "Duration";
        public const string SubstituteEmployee = "SubstituteEmployee";
        public const string SubstituteEmployeeNameSurname = "SubstituteEmployeeNameSurname";
        public const string AbsenteeReason = "AbsenteeReason";
        public const string PhoneDuringLeave = "PhoneDuringLeave";
        public const string Address = "Address";
        /// <summary>
        /// Delete, Update, Save and Edit name actions, but each constant only yields a key string.
        /// Calling code decides what happens when the matching control is used.
        /// </summary>
        public const string Delete = "Delete";
        public const string Update = "Update";
        /// <summary>
        /// Abort, Cancel and DoCancel (further down) are three different keys with three different
        /// values. Each resolves on its own, even where their wording might end up the same.
        /// </summary>
        public const string Abort = "Abort";
        public const string Cancel = "Cancel";
        public const string Used = "Used";
        public const string RemoveCancellation = "RemoveCancellation";
        public const string NotUsed = "NotUsed";
        public const string UpdateRealisation = "UpdateRealisation";
        public const string RejectionReason = "RejectionReason";
        public const string SaveChanges = "SaveChanges";
        /// <summary>
        /// IdentityInformation, CommunicationInformation and PassportInformation sit beside shorter
        /// keys such as Communication and Passport. Both the short and long forms are independent
        /// entries and both must exist in whatever store resolves them.
        /// </summary>
        public const string IdentityInformation = "IdentityInformation";
        public const string Communication = "Communication";
        public const string CommunicationInformation = "CommunicationInformation";
        public const string Passport = "Passport";
        public const string PassportInformation = "PassportInformation";
        public const string Position = "Position";
        public const string MyDocuments = "MyDocuments";
        public const string Save = "Save";
        public const string Edit = "Edit";
        public const string UploadPhoto = "UploadPhoto";
        public const string Close = "Close";
        /// <summary>
        /// Download and upload related keys here carry only text keys. No file path, size or type
        /// rule is attached to them.
        /// </summary>
        public const string DownloadAbsenceRequestForm = "DownloadAbsenceRequestForm";
        public const string AbsenceDocuments = "AbsenceDocuments";
        public const string NoAbsenceDocumentExists = "NoAbsenceDocumentExists";
        public const string UseBelowAreaToAddDocument = "UseBelowAreaToAddDocument";
        public const string ClickHereToUploadFile = "ClickHereToUploadFile";
        public const string OrDragAndDrop = "OrDragAndDrop";
        public const string HomeAddress = "HomeAddress";
        public const string OtherAddress = "OtherAddress";
        public const string Qualification = "Qualification";
        public const string Competence = "Competence";
        public const string FileName = "FileName";
        public const string Description = "Description";
        public const string FileLocation = "FileLocation";
        public const string DocumentGroup = "DocumentGroup";
        public const string Date = "Date";
        public const string DocumentDate = "DocumentDate";
        public const string Status = "Status";
        public const string PleaseEnterDescription = "PleaseEnterDescription";
        public const string PleaseSelectDocumentType = "PleaseSelectDocumentType";
        public const string PleaseSelectDocumentDate = "PleaseSelectDocumentDate";
        public const string AddDocument = "AddDocument";
        /// <summary>
        /// RequestedAmount and RequestedInstallmentCount are label keys only. They hold no numeric
        /// value, currency or limit.
        /// </summary>
        public const string RequestedAmount = "RequestedAmount";
        public const string RequestedInstallmentCount = "RequestedInstallmentCount";
        public const string RequestedDate = "RequestedDate";
        public const string Currency = "Currency";
        /// <summary>
        /// ItsStatus and Status are separate keys with separate values. Switching a caller from one
        /// to the other changes which entry is looked up.
        /// </summary>
        public const string ItsStatus = "ItsStatus";
        public const string NewAdvanceRequest = "NewAdvanceRequest";
        public const string AdvanceRequestDetails = "AdvanceRequestDetails";
        public const string EditAdvanceRequest = "EditAdvanceRequest";
        public const string DeleteAdvanceRequest = "DeleteAdvanceRequest";

        /// <summary>
        /// C# places no length limit on a const string that matters here, so a sentence-style key
        /// like this behaves the same as a one-word key. Only the exact character sequence is
        /// significant.
        /// </summary>
        public const string ToViewPayslipSelectTermAndPressButton = "ToViewPayslipSelectTermAndPressButton";

        public const string AbsenceRequestDate = "AbsenceRequestDate";
        public const string AbsenceDuration = "AbsenceDuration";
        /// <summary>
        /// The absence-balance keys in this group only name what a label says. Any counting of
        /// earned, used or remaining days happens in the code that displays them.
        /// </summary>
        public const string NextDateToEarnAbsentee = "NextDateToEarnAbsentee";
        public const string DaysThatWillBeEarnedNextTime = "DaysThatWillBeEarnedNextTime";
        public const string CirculatingDays = "CirculatingDays";
        public const string AskedButNotUsedDays = "AskedButNotUsedDays";
        public const string AbsenceDetail = "AbsenceDetail";
        public const string DetailedAbsenceInformation = "DetailedAbsenceInformation";
        public const string ChangePassword = "ChangePassword";
        public const string HrPortal = "HrPortal";

        /// <summary>
        /// OldPassword, NewPassword and NewPasswordAgain hold label keys, not password values. No
        /// comparison between the two new entries is made here.
        /// </summary>
        public const string OldPassword = "OldPassword";
        public const string NewPassword = "NewPassword";
        public const string NewPasswordAgain = "NewPasswordAgain";
        public const string PasswordChange = "PasswordChange";
        /// <summary>
        /// IsRequired is a general key, while several later keys such as PositionIsRequired spell
        /// out the field. Each is its own entry, and one does not fall back to the other.
        /// </summary>
        public const string IsRequired = "IsRequired";
        public const string MyDebits = "MyDebits";
        public const string MyTeamDebits = "MyTeamDebits";
        public const string DoRequest = "DoRequest";
        public const string RequestCompleted = "RequestCompleted";
        /// <summary>
        /// Approved, Rejected, Realized and Cancelled are text keys. They carry no numeric status
        /// code, so code that stores or compares a status must not treat these strings as the
        /// stored status values unless it deliberately uses them that way.
        /// </summary>
        public const string Approved = "Approved";
        public const string Rejected = "Rejected";
        public const string Realized = "Realized";
        public const string Cancelled = "Cancelled";
        public const string Type = "Type";
        public const string DeleteRecord = "DeleteRecord";
        /// <summary>
        /// Confirmation keys come in pairs such as YouAreAboutTo... and AreYouSure.... Both halves
        /// are separate entries and both need text wherever keys are resolved.
        /// </summary>
        public const string YouAreAboutToDeleteAdvanceRequest = "YouAreAboutToDeleteAdvanceRequest";
        public const string AreYouSureToDeleteAdvanceRequest = "AreYouSureToDeleteAdvanceRequest";
        public const string YouCantUndoThisProcess = "YouCantUndoThisProcess";
        public const string OrganisationScheme = "OrganisationScheme";
        public const string DownloadPDF = "DownloadPDF";
        public const string EmployeeForNewAbsence = "EmployeeForNewAbsence";
        /// <summary>
        /// Validation-message keys in this run only name a message. The checks themselves, such as
        /// requiring an employee or a date, are done elsewhere, and this constant enforces nothing.
        /// </summary>
        public const string EmployeeMustBeSelectedForAbsence = "EmployeeMustBeSelectedForAbsence";
        public const string AbsenceTypeMustBeSelected = "AbsenceTypeMustBeSelected";
        public const string AbsenceBeginDateMustBeSelected = "AbsenceBeginDateMustBeSelected";
        public const string AbsenceBacktoWorkDateMustBeSelected = "AbsenceBacktoWorkDateMustBeSelected";
        public const string PleaseEnterAbsenceReason = "PleaseEnterAbsenceReason";
        public const string SubmitAbsence = "SubmitAbsence";
        public const string Day = "Day";
        public const string TeamAbsenceRequest = "TeamAbsenceRequest";
        public const string BeginDate = "BeginDate";
        public const string EndDate = "EndDate";
        public const string RequestForEducationPlan = "RequestForEducationPlan";
        /// <summary>
        /// The value repeats the identifier exactly, including its spelling. Lookups compare the
        /// full string, so the value must be kept identical to the key stored wherever the text
        /// lives.
        /// </summary>
        public const string RequestSended = "RequestSended";
        public const string SendRequest = "SendRequest";
        public const string View = "View";
        public const string EducationName = "EducationName";
        public const string EvaluatorDescription = "EvaluatorDescription";
        public const string YouAreAboutToDeletePlanRequest = "YouAreAboutToDeletePlanRequest";
        public const string AreYouSureToDeleteTheRequest = "AreYouSureToDeleteTheRequest";
        public const string ParticipationStatus = "ParticipationStatus";
        public const string ExportToExcel = "ExportToExcel";
        public const string EnterSubstituteEmployee = "EnterSubstituteEmployee";
        public const string EnterAbsenteeReason = "EnterAbsenteeReason";
        public const string EnterYourPhoneNumber = "EnterYourPhoneNumber";
        public const string EnterYourAddress = "EnterYourAddress";
        public const string YouAreAboutToDeleteAbsenteePlan = "YouAreAboutToDeleteAbsenteePlan";
        public const string AreYouSureYouWantToDeleteAbsenteePlan = "AreYouSureYouWantToDeleteAbsenteePlan";
        public const string ConvertToPlan = "ConvertToPlan";
        /// <summary>
        /// The key is plain text for an error message. It is not an exception type or an error code
        /// and does not itself report or log anything.
        /// </summary>
        public const string UnexpectedErrorOccured = "UnexpectedErrorOccured";
        public const string YouAreAboutToDeleteAbsenceWithApproval = "YouAreAboutToDeleteAbsenceWithApproval";
        public const string AreYouSureToDeleteAbsenceWithApproval = "AreYouSureToDeleteAbsenceWithApproval";
        public const string InspectAbsence = "InspectAbsence";
        public const string YourNewPassword = "YourNewPassword";
        public const string YourNewPasswordAgain = "YourNewPasswordAgain";
        public const string ChangeMyPassword = "ChangeMyPassword";
        public const string PleaseEnterYourEmailAddress = "PleaseEnterYourEmailAddress";
        public const string YourEmailAddress = "YourEmailAddress";
        public const string SendRecoveryLink = "SendRecoveryLink";
        public const string ReturnToLoginPage = "ReturnToLoginPage";
        public const string DefinedEducation = "DefinedEducation";
        public const string NewEducation = "NewEducation";
        public const string RequestedEducation = "RequestedEducation";
        public const string EducationDescription = "EducationDescription";
        public const string RequestReason = "RequestReason";
        public const string YouAreAboutToDeleteEducationRequest = "YouAreAboutToDeleteEducationRequest";
        /// <summary>
        /// ShowAll and the ...Ones keys that follow form a set of filter labels by name. Each holds
        /// only its own key, and no filtering is implemented by these constants.
        /// </summary>
        public const string ShowAll = "ShowAll";
        public const string ApprovedOnes = "ApprovedOnes";
        public const string UsedOnes = "UsedOnes";
        public const string UsedApprovedOnes = "UsedApprovedOnes";
        public const string RejectedOnes = "RejectedOnes";
        public const string CancelledOnes = "CancelledOnes";
        public const string CancelledApprovedOnes = "CancelledApprovedOnes";
        public const string MyLeaves = "MyLeaves";
        public const string MyTeamLeaves = "MyTeamLeaves";
        public const string MyTeamRemainingLeaveDays = "MyTeamRemainingLeaveDays";
        public const string GanttChart = "GanttChart";
        public const string PleaseEnterNameOfPersonYouWantToSearch = "PleaseEnterNameOfPersonYouWantToSearch";
        public const string EarnedDays = "EarnedDays";
        public const string UsedDays = "UsedDays";
        public const string RemainingDays = "RemainingDays";
        public const string ShowPhotos = "ShowPhotos";
        public const string Filter = "Filter";
        /// <summary>
        /// NameSurname here and NameAndSurname further down are different keys with different
        /// values. A caller must pick the one whose text exists in the lookup store.
        /// </summary>
        public const string NameSurname = "NameSurname";
        public const string MainRegion = "MainRegion";
        public const string SubRegion = "SubRegion";
        public const string Section = "Section";
        public const string Department = "Department";
        public const string Unit = "Unit";
        public const string GroupCode = "GroupCode";
        public const string Level = "Level";
        /// <summary>
        /// The usage and approval keys in this run are independent strings. The sequence of steps
        /// their names describe is not enforced by anything in this class.
        /// </summary>
        public const string MakeUsageBeforeAbsenceDate = "MakeUsageBeforeAbsenceDate";
        public const string YouAreAboutToMakeUsage = "YouAreAboutToMakeUsage";
        public const string YouAreAboutToCancelUsedApprovedAbsence = "YouAreAboutToCancelUsedApprovedAbsence";
        public const string AreYouSureToCancelExistingApprovalProcessAndStartNew = "AreYouSureToCancelExistingApprovalProcessAndStartNew";
        public const string YouAreAboutToApproveUsage = "YouAreAboutToApproveUsage";
        public const string AreYouSureToApproveUsageBeforeAbsence = "AreYouSureToApproveUsageBeforeAbsence";
        public const string CancelApproval = "CancelApproval";
        public const string PleaseDefineCancelApprovalReason = "PleaseDefineCancelApprovalReason";
        public const string Show = "Show";
        public const string RotateBack = "RotateBack";
        public const string Approve = "Approve";
        public const string Reject = "Reject";
        public const string MakeUsage = "MakeUsage";
        public const string DoCancel = "DoCancel";
        public const string WantToUseDate = "WantToUseDate";
        public const string EducationRequestCanNotPerformedWithoutParticipant = "EducationRequestCanNotPerformedWithoutParticipant";
        /// <summary>
        /// Date-rule message keys such as this one carry the rule only in their wording. No date
        /// comparison is done here, so the rule must be checked by the caller before the message is
        /// shown.
        /// </summary>
        public const string EndDateMustBeGreaterThanBeginDate = "EndDateMustBeGreaterThanBeginDate";
        public const string EducationSelectionIsRequired = "EducationSelectionIsRequired";
        public const string DateSelectionIsRequired = "DateSelectionIsRequired";
        public const string RequestedParticipantsForEducation = "RequestedParticipantsForEducation";
        public const string SelectAll = "SelectAll";
        public const string RemoveAll = "RemoveAll";
        public const string CleanFilters = "CleanFilters";
        public const string AddNewLeave = "AddNewLeave";
        public const string ThereIsAnotherOngoingProcess = "ThereIsAnotherOngoingProcess";
        public const string DateOfRequest = "DateOfRequest";
        public const string ShowEmptyTopNodes = "ShowEmptyTopNodes";
        public const string PleaseSelectPeriod = "PleaseSelectPeriod";

        /// <summary>
        /// Myself, MyTeam and MyCollegues are used exactly as spelled. The value repeats the
        /// identifier, so any lookup must use this same spelling.
        /// </summary>
        public const string Myself = "Myself";
        public const string MyTeam = "MyTeam";
        public const string MyCollegues = "MyCollegues";
        public const string WaitingEvaluationOperations = "WaitingEvaluationOperations";
        public const string SpecifyEvaluativePeople = "SpecifyEvaluativePeople";
        public const string EvaluationCompleted = "EvaluationCompleted";
        public const string EvaluatingTargets = "EvaluatingTargets";
        public const string DefiningTargets = "DefiningTargets";
        public const string DefineTargetOperations = "DefineTargetOperations";
        public const string ApprovingEvaluations = "ApprovingEvaluations";
        public const string ShowFunctionalSupervisor = "ShowFunctionalSupervisor";
        /// <summary>
        /// The organisation-scheme keys name outcomes of drawing a scheme, but they are just
        /// strings. No scheme data or drawing logic is referenced.
        /// </summary>
        public const string OrgSchemeReturnMultipleResult = "OrgSchemeReturnMultipleResult";
        public const string OrgSchemeCanNotBeDrawn = "OrgSchemeCanNotBeDrawn";
        public const string Warning = "Warning";
        /// <summary>
        /// The over-limit warning is split across two keys. Showing only one leaves the other half
        /// of the message out, because neither value contains the other.
        /// </summary>
        public const string YouAreAboutToMakeAbsenceRequestOverLimit = "YouAreAboutToMakeAbsenceRequestOverLimit";
        public const string AreYouSureToContinueAbsenceRequestWithExceedingLimit = "AreYouSureToContinueAbsenceRequestWithExceedingLimit";
        public const string ConfirmAndSend = "ConfirmAndSend";
        public const string CompleteAndSend = "CompleteAndSend";
        /// <summary>
        /// TotalTargetWeight and Weight are labels only. No weight total or percentage is computed
        /// or validated here.
        /// </summary>
        public const string TotalTargetWeight = "TotalTargetWeight";
        public const string AddNew = "AddNew";
        public const string Weight = "Weight";
        public const string Target = "Target";
        public const string YouAreAboutToCompleteTargetDefines = "YouAreAboutToCompleteTargetDefines";
        public const string YouCantMakeAnyChangesOnTargetsAfterYouCompleteTargetDefines = "YouCantMakeAnyChangesOnTargetsAfterYouCompleteTargetDefines";
        public const string DoYouWantToContinue = "DoYouWantToContinue";
        public const string OperationSuccessful = "OperationSuccessful";
        public const string ErrorDuringOperation = "ErrorDuringOperation";
        public const string ConfirmForm = "ConfirmForm";
        public const string RejectFormToEdit = "RejectFormToEdit";
        public const string ConfirmAndSendToMySupervisor = "ConfirmAndSendToMySupervisor";
        public const string ConfirmEvaluation = "ConfirmEvaluation";
        public const string ConfirmTargets = "ConfirmTargets";
        public const string Evaluate = "Evaluate";
        public const string EditTargets = "EditTargets";
        public const string ViewEvaluationForm = "ViewEvaluationForm";
        public const string ViewTargets = "ViewTargets";
        public const string Recruitment = "Recruitment";
        public const string AreYouSureToDeleteRecruitmentRequest = "AreYouSureToDeleteRecruitmentRequest";
        public const string YouAreAboutToDeleteRecruitmentRequest = "YouAreAboutToDeleteRecruitmentRequest";
        /// <summary>
        /// Recruitment-request keys in this block hold label keys, not request data. Counts such as
        /// the number of employees requested are supplied by the caller.
        /// </summary>
        public const string HowManyEmployee = "HowManyEmployee";
        public const string RecruitmentRequestReason = "RecruitmentRequestReason";
        public const string ProcessTrackingStatus = "ProcessTrackingStatus";
        public const string RequestedDateOfWork = "RequestedDateOfWork";
        public const string RequestStatus = "RequestStatus";
        public const string GeneralInfo = "GeneralInfo";
        public const string OrganisationInfo = "OrganisationInfo";
        public const string Spesifications = "Spesifications";
        public const string ForeignLanguage = "ForeignLanguage";
        public const string WorkingExperience = "WorkingExperience";
        public const string MatchWithEmptyPosition = "MatchWithEmptyPosition";
        public const string MatchWithEmptyPositions = "MatchWithEmptyPositions";
        public const string MatchWithEmptyPositionWarning = "MatchWithEmptyPositionWarning";
        public const string RequiredNumberOfEmployee = "RequiredNumberOfEmployee";
        /// <summary>
        /// AgeRange and SalaryRange carry no bounds. Any minimum or maximum values come from other
        /// code.
        /// </summary>
        public const string AgeRange = "AgeRange";
        public const string SalaryRange = "SalaryRange";
        public const string AddForeignLanguage = "AddForeignLanguage";
        /// <summary>
        /// Reading, Writing and Speaking are three separate keys. Each must be resolved on its own.
        /// </summary>
        public const string Reading = "Reading";
        public const string Writing = "Writing";
        public const string Speaking = "Speaking";
        public const string EmployeeRequest = "EmployeeRequest";
        public const string AnnualAbsence = "AnnualAbsence";
        public const string Approval = "Approval";
        public const string Requester = "Requester";
        public const string RequestedEducationName = "RequestedEducationName";
        public const string Absence = "Absence";
        public const string Advance = "Advance";
        public const string InterimPeriodName = "InterimPeriodName";
        public const string RequestedPosition = "RequestedPosition";
        public const string RequestedWorkBeginDate = "RequestedWorkBeginDate";
        public const string Gender = "Gender";
        public const string CivilStatus = "CivilStatus";
        public const string DrivingLicence = "DrivingLicence";
        public const string Smoking = "Smoking";
        public const string MilitaryState = "MilitaryState";
        public const string EducationLevel = "EducationLevel";
        public const string UniversitySection = "UniversitySection";
        public const string ThereIsNotAnyForeignLanguageInfo = "ThereIsNotAnyForeignLanguageInfo";
        public const string ThereIsNotAnyWorkExperienceInfo = "ThereIsNotAnyWorkExperienceInfo";
        public const string ForeignLanguageName = "ForeignLanguageName";
        public const string PositionDetail = "PositionDetail";
        public const string SuggestionFeedback = "SuggestionFeedback";
        public const string MySuggestionFeedback = "MySuggestionFeedback";
        public const string PleaseEnterSuggestionFeedbackYouWantToSearch = "PleaseEnterSuggestionFeedbackYouWantToSearch";
        public const string YouAreAboutToDeleteSuggestionFeedback = "YouAreAboutToDeleteSuggestionFeedback";
        public const string AreYouSureToDeleteTheSuggestionFeedback = "AreYouSureToDeleteTheSuggestionFeedback";
        public const string Category = "Category";
        public const string TopicTitle = "TopicTitle";
        public const string Suggestion = "Suggestion";
        public const string SuggestionSituation = "SuggestionSituation";
        public const string SuggestionFeedbackEntry = "SuggestionFeedbackEntry";
        public const string SuggestionFeedbackDetail = "SuggestionFeedbackDetail";
        public const string NewLeaveEntry = "NewLeaveEntry";
        public const string MyEvaluations = "MyEvaluations";
        public const string AddNewSuggestionFeedback = "AddNewSuggestionFeedback";
        public const string Evaluation = "Evaluation";
        public const string CommitteeMembersEvaluation = "CommitteeMembersEvaluation";
        public const string MyComment = "MyComment";
        public const string EvaluatorPerson = "EvaluatorPerson";
        public const string HisComment = "HisComment";
        public const string HisSuggestionSituation = "HisSuggestionSituation";
        /// <summary>
        /// The key text is all this constant provides. It performs no redirect and holds no target
        /// address.
        /// </summary>
        public const string YouWillBeDirectedToLogoUserDocuments = "YouWillBeDirectedToLogoUserDocuments";
        public const string PositionIsRequired = "PositionIsRequired";
        public const string RecruitmentReasonIsRequired = "RecruitmentReasonIsRequired";
        public const string RecruitmentReason = "RecruitmentReason";
        public const string AddNewTarget = "AddNewTarget";
        public const string TargetType = "TargetType";
        public const string TargetValue = "TargetValue";
        public const string CertificateName = "CertificateName";
        public const string ExamCode = "ExamCode";
        public const string Quality = "Quality";
        public const string Language = "Language";
        /// <summary>
        /// SqlText and SqlTextCanBePlacedHere are label keys. They contain no SQL and are not
        /// executed.
        /// </summary>
        public const string SqlText = "SqlText";
        public const string DescriptionCanBePlacedHere = "DescriptionCanBePlacedHere";
        public const string SqlTextCanBePlacedHere = "SqlTextCanBePlacedHere";
        /// <summary>
        /// This is the longest key in the class. Its length has no effect on how it is compared or
        /// stored, but every character, including its casing, must match the stored key.
        /// </summary>
        public const string PleaseEnterWeightRateByPercentageThisValueWillBeEvaluatedAsTargetGroupWeight = "PleaseEnterWeightRateByPercentageThisValueWillBeEvaluatedAsTargetGroupWeight";
        public const string PleaseEnterScaleExplanationsAccordingToTheValuesBelow = "PleaseEnterScaleExplanationsAccordingToTheValuesBelow";
        public const string Condition = "Condition";
        public const string Subcondition = "Subcondition";
        public const string EditTarget = "EditTarget";
        public const string DeleteTarget = "DeleteTarget";
        public const string YouAreAboutToDeleteTarget = "YouAreAboutToDeleteTarget";
        public const string AreYouSureToDeleteTarget = "AreYouSureToDeleteTarget";
        /// <summary>
        /// The three AbsentEmployeeDescriptionFor... keys differ only in their last word, so a
        /// caller chooses by unit among Day, Hour and Minute. Nothing here decides which unit
        /// applies.
        /// </summary>
        public const string AbsentEmployeeDescriptionForDay = "AbsentEmployeeDescriptionForDay";
        public const string AbsentEmployeeDescriptionForHour = "AbsentEmployeeDescriptionForHour";
        public const string AbsentEmployeeDescriptionForMinute = "AbsentEmployeeDescriptionForMinute";
        public const string Surveys = "Surveys";
        /// <summary>
        /// Today, ThisWeek and ThisMonth are labels. No date range is computed from them.
        /// </summary>
        public const string Today = "Today";
        public const string ThisWeek = "ThisWeek";
        public const string ThisMonth = "ThisMonth";
        public const string NoEmployeeOnLeaveForTheRelevantDate = "NoEmployeeOnLeaveForTheRelevantDate";
        public const string OnLeave = "OnLeave";
        public const string EnterThePersonOrActionYouWantToSearch = "EnterThePersonOrActionYouWantToSearch";
        public const string NoNewJoinerForTheRelevantDate = "NoNewJoinerForTheRelevantDate";
        public const string NewJoiners = "NewJoiners";
        public const string DetailsUpperCase = "DetailsUpperCase";
        public const string NoPhotosFound = "NoPhotosFound";
        public const string Photos = "Photos";
        public const string ViewAll = "ViewAll";
        public const string ClickForAdvertisementDetail = "ClickForAdvertisementDetail";
        public const string JobAdvertisements = "JobAdvertisements";
        public const string NoJobsFound = "NoJobsFound";
        public const string Announcements = "Announcements";
        public const string Announcement = "Announcement";
        public const string NoAnnouncementsFound = "NoAnnouncementsFound";
        /// <summary>
        /// WelcomeTo, OfCourse and Later are separate entries. A caller that composes a sentence
        /// from them joins the resolved texts itself.
        /// </summary>
        public const string WelcomeTo = "WelcomeTo";
        public const string OfCourse = "OfCourse";
        public const string Later = "Later";
        public const string WouldYouLikeToTourInApp = "WouldYouLikeToTourInApp";
        public const string NoDataFound = "NoDataFound";
        public const string NoBirthdayFound = "NoBirthdayFound";
        public const string NoWeddingAnniversaryFound = "NoWeddingAnniversaryFound";
        public const string NoSuggestionComplaintFound = "NoSuggestionComplaintFound";
        public const string Birthdays = "Birthdays";
        public const string WeddingAnniversaries = "WeddingAnniversaries";
        public const string Supervisor = "Supervisor";
        public const string FunctionalSupervisor = "FunctionalSupervisor";
        public const string Grade = "Grade";
        /// <summary>
        /// MultipleResultsFound is a different key from OrgSchemeReturnMultipleResult above. Each
        /// has its own value and its own text.
        /// </summary>
        public const string MultipleResultsFound = "MultipleResultsFound";
        public const string ShowDetails = "ShowDetails";
        public const string HideDetails = "HideDetails";
        public const string EarnedAbsence = "EarnedAbsence";
        public const string UsedAbsence = "UsedAbsence";
        public const string RemainingAbsence = "RemainingAbsence";
        public const string WillBeEarnedDayCount = "WillBeEarnedDayCount";
        /// <summary>
        /// The rule in this key name is not enforced here. Code that validates the dates must do
        /// the comparison itself before showing this message.
        /// </summary>
        public const string BackWorkDateCannotBeSmallerThanBeginDate = "BackWorkDateCannotBeSmallerThanBeginDate";
        public const string Minute = "Minute";
        public const string AbsenceCannotBeAddedForWeeklyOffDay = "AbsenceCannotBeAddedForWeeklyOffDay";
        public const string BeginTimeCannotBeGreaterThanEndTime = "BeginTimeCannotBeGreaterThanEndTime";
        /// <summary>
        /// The numbers in this identifier and value are part of the key text only. This constant
        /// checks no minute value.
        /// </summary>
        public const string MinuteValueCannotBeGreaterThan60OrLowerThan0 = "MinuteValueCannotBeGreaterThan60OrLowerThan0";
        public const string PleaseEnterRequestReason = "PleaseEnterRequestReason";
        public const string Payslip = "Payslip";
        public const string MyTeamsScheduler = "MyTeamsScheduler";
        public const string Requested = "Requested";
        public const string Planned = "Planned";
        public const string RealizedAbsence = "RealizedAbsence";
        public const string ShowPassiveEmployeesToo = "ShowPassiveEmployeesToo";
        public const string RequestedLeaves = "RequestedLeaves";
        public const string PlannedLeaves = "PlannedLeaves";
        public const string RealizedLeaves = "RealizedLeaves";
        public const string TeamShownOnScheduler = "TeamShownOnScheduler";
        /// <summary>
        /// The ...OnBoarding keys are one per area by name. Each is an independent string, so
        /// adding a new area needs its own new key here and its own text wherever keys are
        /// resolved.
        /// </summary>
        public const string HomeOnBoarding = "HomeOnBoarding";
        public const string LeaveBoarding = "LeaveBoarding";
        public const string FinanceOnBoarding = "FinanceOnBoarding";
        public const string PerformanceOnBoarding = "PerformanceOnBoarding";
        public const string EducationOnBoarding = "EducationOnBoarding";
        public const string PersonalInfoOnBoarding = "PersonalInfoOnBoarding";
        public const string OrganisationOnBoarding = "OrganisationOnBoarding";
        public const string SharedDocsOnBoarding = "SharedDocsOnBoarding";
        public const string SuggestionComplaintOnBoarding = "SuggestionComplaintOnBoarding";
        public const string DebitOnBoarding = "DebitOnBoarding";
        public const string PhotoOnBoarding = "PhotoOnBoarding";
        public const string HelpOnBoarding = "HelpOnBoarding";
        public const string SearchBoxOnBoarding = "SearchBoxOnBoarding";
        public const string UserInfoOnBoarding = "UserInfoOnBoarding";
        public const string Next = "Next";
        public const string Previous = "Previous";
        public const string Finish = "Finish";
        public const string IUnderstand = "IUnderstand";
        public const string NoSurveyFound = "NoSurveyFound";
        public const string SurveyCompletedSuccesfully = "SurveyCompletedSuccesfully";
        public const string NeedToBeCompletedUntil = "NeedToBeCompletedUntil";
        /// <summary>
        /// The operator keys from here down to IsLessThan are named after comparisons. Each
        /// constant holds only its key and performs no comparison, so any filter logic that uses
        /// them sits with the caller.
        /// </summary>
        public const string IsEqualTo = "IsEqualTo";
        public const string IsNotEqualTo = "IsNotEqualTo";
        public const string StartsWith = "StartsWith";
        public const string EndsWith = "EndsWith";
        public const string Contains = "Contains";
        public const string IsAfterThanOrEqualTo = "IsAfterThanOrEqualTo";
        public const string IsAfterThan = "IsAfterThan";
        public const string IsBeforeThanOrEqualTo = "IsBeforeThanOrEqualTo";
        public const string IsBeforeThan = "IsBeforeThan";
        public const string IsGreaterThanOrEqualTo = "IsGreaterThanOrEqualTo";
        public const string IsGreaterThan = "IsGreaterThan";
        public const string IsLessThanOrEqualTo = "IsLessThanOrEqualTo";
        public const string IsLessThan = "IsLessThan";
        /// <summary>
        /// TheChangeWaitingForApproval and PreviousValue hold only label keys. No stored values are
        /// attached to them.
        /// </summary>
        public const string TheChangeWaitingForApproval = "TheChangeWaitingForApproval";
        public const string PreviousValue = "PreviousValue";
        public const string PrintThisPage = "PrintThisPage";
        public const string RealizationState = "RealizationState";
        public const string GeneralEvaluation = "GeneralEvaluation";
        public const string YourGeneralEvaluationNote = "YourGeneralEvaluationNote";
        public const string GeneralPerformanceNote = "GeneralPerformanceNote";
        public const string PerformanceScoreInfo = "PerformanceScoreInfo";
        public const string PerformanceNote = "PerformanceNote";
        public const string ShowOtherEmployeeResults = "ShowOtherEmployeeResults";
        public const string ShowEvaluatorResults = "ShowEvaluatorResults";
        public const string EvaluatorResults = "EvaluatorResults";
        public const string EvaluationNote = "EvaluationNote";
        /// <summary>
        /// Two alert keys differ only in the SaveAndConFirm part, whose capital F is part of the
        /// value. Case-sensitive lookups require that exact casing.
        /// </summary>
        public const string UnevaluatedTargetsSaveAlert = "UnevaluatedTargetsSaveAlert";
        public const string UnevaluatedTargetsSaveAndConFirmAlert = "UnevaluatedTargetsSaveAndConFirmAlert";
        public const string EvaluationScale = "EvaluationScale";
        public const string EvaluationResults = "EvaluationResults";
        public const string TargetGroup = "TargetGroup";
        public const string AssumedTemplateHasNotBeenChanged = "AssumedTemplateHasNotBeenChanged";
        public const string NameAndSurname = "NameAndSurname";
        public const string EvaluatedEmployeeNameSurname = "EvaluatedEmployeeNameSurname";
        public const string InterimPeriod = "InterimPeriod";
        public const string Note = "Note";
        public const string Comment = "Comment";
        public const string ScaleName = "ScaleName";
        /// <summary>
        /// BeginValue and EndValue are labels. They hold no numbers of a scale.
        /// </summary>
        public const string BeginValue = "BeginValue";
        public const string EndValue = "EndValue";
        public const string CommentOfEmployee = "CommentOfEmployee";
        public const string CommentOfSupervisor = "CommentOfSupervisor";
        public const string CommentOfUpperSupervisor = "CommentOfUpperSupervisor";
        public const string CommonDocuments = "CommonDocuments";
        public const string DownloadDocument = "DownloadDocument";
        public const string AttachedFilesAvailable = "AttachedFilesAvailable";
        /// <summary>
        /// The survey-completion confirmation is again split over two keys, and both texts are
        /// needed to show the full prompt.
        /// </summary>
        public const string YouAreAboutToConfirmSurveyCompletion = "YouAreAboutToConfirmSurveyCompletion";
        public const string ThereAreUnansweredQuestionsAreYouSureYouWantToCompleteSurvey = "ThereAreUnansweredQuestionsAreYouSureYouWantToCompleteSurvey";
        public const string SaveAnswers = "SaveAnswers";
        public const string CompleteSurvey = "CompleteSurvey";
        public const string SurveyDate = "SurveyDate";
        public const string PleaseSelectFileToBeUploaded = "PleaseSelectFileToBeUploaded";
        /// <summary>
        /// Week, Month, Agenda, Event and AllDay are independent keys. The compiler does not relate
        /// them to each other.
        /// </summary>
        public const string Week = "Week";
        public const string Month = "Month";
        public const string Agenda = "Agenda";
        public const string Event = "Event";
        public const string AllDay = "AllDay";
        public const string SurveyCompletedWithoutUserDefinedEmailMessage = "SurveyCompletedWithoutUserDefinedEmailMessage";
        /// <summary>
        /// The No...Record keys are one per area by name. Each is a separate entry, so an area
        /// without its own key needs a new constant rather than reusing another.
        /// </summary>
        public const string NoEducationRecord = "NoEducationRecord";
        public const string NoAbsenceRecord = "NoAbsenceRecord";
        public const string NoAdvanceRecord = "NoAdvanceRecord";
        public const string NoPerformanceRecord = "NoPerformanceRecord";
        public const string NoRecruitmentRequestRecord = "NoRecruitmentRequestRecord";
        public const string NoLanguageRecord = "NoLanguageRecord";
        public const string NoDocument = "NoDocument";
        public const string NoSuggestionFeedback = "NoSuggestionFeedback";
        public const string NoDebit = "NoDebit";
        public const string NoWaitingOperation = "NoWaitingOperation";
        public const string ErrorOccuredDuringAuthentication = "ErrorOccuredDuringAuthentication";
        public const string YouWillBeRedirectedToLoginPage = "YouWillBeRedirectedToLoginPage";
        /// <summary>
        /// GridInfoMessage holds only a key. Any values inserted into the resolved text are
        /// supplied by the caller.
        /// </summary>
        public const string GridInfoMessage = "GridInfoMessage";
        public const string ReturnToEntrancePage = "ReturnToEntrancePage";
        /// <summary>
        /// TigerHR and DorlevelHR are keys, not product logic. Which one is shown depends on the code
        /// that looks it up.
        /// </summary>
        public const string TigerHR = "TigerHR";
        public const string DorlevelHR = "DorlevelHR";
        /// <summary>
        /// MyRemainingAbsence is separate from RemainingAbsence and RemainingDays. Each resolves
        /// independently.
        /// </summary>
        public const string MyRemainingAbsence = "MyRemainingAbsence";
        public const string WaitingOperations = "WaitingOperations";
        /// <summary>
        /// The 2MB in this name is only part of the key text. No file size is measured or limited
        /// by this constant.
        /// </summary>
        public const string MaxAllowedFileSize2MB = "MaxAllowedFileSize2MB";
        public const string ShowWorkDay = "ShowWorkDay";
        public const string ShowFullDay = "ShowFullDay";
        public const string EducationLocation = "EducationLocation";
        public const string ParticipatedEducations = "ParticipatedEducations";
        public const string WillBeParticipatedEducations = "WillBeParticipatedEducations";
        public const string WillBeGivenEducations = "WillBeGivenEducations";
        public const string PositionDescription = "PositionDescription";
        public const string PleaseCompleteRequiredFieldEntry = "PleaseCompleteRequiredFieldEntry";
        public const string ChooseOption = "ChooseOption";
        public const string CompetenceValue = "CompetenceValue";
        public const string Detail = "Detail";
        public const string MyCompetences = "MyCompetences";
        public const string CompetenceDetail = "CompetenceDetail";
        /// <summary>
        /// The education-graduation keys are declared from Doctorate down to FirstUniversity.
        /// Declaration order has no effect, so code must not rely on it to rank these levels.
        /// </summary>
        public const string Doctorate = "Doctorate";
        public const string Master = "Master";
        public const string ThirdUniversity = "ThirdUniversity";
        public const string SecondUniversity = "SecondUniversity";
        public const string FirstUniversity = "FirstUniversity";
        public const string EducationGraduation = "EducationGraduation";
        public const string LeaveForm = "LeaveForm";
        public const string DefaultView = "DefaultView";
        public const string ShowAllActivities = "ShowAllActivities";
        /// <summary>
        /// The notification keys in this run only name messages. No notification data is held here.
        /// </summary>
        public const string YouHaveNoNotifications = "YouHaveNoNotifications";
        public const string YouCanFollowNewNotificationsHere = "YouCanFollowNewNotificationsHere";
        public const string Activities = "Activities";
        public const string NoNotificationFound = "NoNotificationFound";
        public const string ShowMore = "ShowMore";
        /// <summary>
        /// The number in this name belongs to the key text alone. No count of conditions is checked
        /// by this constant, so any limit is enforced where conditions are added.
        /// </summary>
        public const string CantAddMoreThanTenConditions = "CantAddMoreThanTenConditions";
        public const string AddCondition = "AddCondition";
        public const string ICanNotJoin = "ICanNotJoin";
        public const string NotJoinReason = "NotJoinReason";
        public const string ErrorMessage = "ErrorMessage";
        public const string NoNewQuittersForTheRelevantDate = "NoNewQuittersForTheRelevantDate";
        public const string NewQuitters = "NewQuitters";
        public const string SaveAndAddDocument = "SaveAndAddDocument";
        public const string Scheduler = "Scheduler";
        public const string SchedulerOnBoarding = "SchedulerOnBoarding";
        /// <summary>
        /// The five Participation/InternalEducator record keys differ only by word. A caller must
        /// pick the matching one exactly, because no fallback between them exists here.
        /// </summary>
        public const string ParticipationRecordForPlannedEducation = "ParticipationRecordForPlannedEducation";
        public const string ParticipationRecordForRealisedEducation = "ParticipationRecordForRealisedEducation";
        public const string InternalEducatorRecordForPlannedEducation = "InternalEducatorRecordForPlannedEducation";
        public const string InternalEducatorRecordForRealisedEducation = "InternalEducatorRecordForRealisedEducation";
        public const string ParticipationRecordForRecruitInterview = "ParticipationRecordForRecruitInterview";
        public const string DebitFeatures = "DebitFeatures";
        public const string AbsenceDescription = "AbsenceDescription";
        public const string PleaseEnterAbsenceDescription = "PleaseEnterAbsenceDescription";
        public const string EmployeeInTrialPeriod = "EmployeeInTrialPeriod ";
        public const string TrialPeriodState = "TrialPeriodState ";
        /// <summary>
        /// FieldCantBeLongerThan carries no length number. Any limit the resolved text refers to
        /// has to come from the caller.
        /// </summary>
        public const string FieldCantBeLongerThan = "FieldCantBeLongerThan";
        public const string GivenDate = "GivenDate";
        public const string GivenCity = "GivenCity";
        public const string GivenTown = "GivenTown";
        public const string DocumentNumber = "DocumentNumber";
        /// <summary>
        /// DriversLicense is a separate key from DrivingLicence above. The two values differ in
        /// spelling, so they resolve to different entries.
        /// </summary>
        public const string DriversLicense = "DriversLicense";
        public const string AddDriversLicense = "AddDriversLicense";
        public const string Name = "Name";
        public const string DriversLicenseSaveWarning = "DriversLicenseSaveWarning";
        public const string DriversLicenseType = "DriversLicenseType";
        public const string ValidityDate = "ValidityDate";
        /// <summary>
        /// PayrollTimeOut is a key only. No timeout duration or timer is defined in this class.
        /// </summary>
        public const string PayrollTimeOut = "PayrollTimeOut";
        /// <summary>
        /// Okay is distinct from Yes, Continue and IUnderstand, and resolving it does not cover any
        /// of those keys.
        /// </summary>
        public const string Okay = "Okay";
    }
}
