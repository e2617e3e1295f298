namespace ObreVio.Resources.Resources {
    using System;
    
    
    /// <summary>
    ///   Strongly-typed string resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class CommonResource_en {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal CommonResource_en() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ObreVio.Resources.Resources.CommonResource_en", typeof(CommonResource_en).Assembly);
                    resourceMan = temp;
                }

                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ABRhNegative {
            get {
                return ResourceManager.GetString("ABRhNegative", resourceCulture);
            }
        }
        
        public static string ABRhPositive {
            get {
                return ResourceManager.GetString("ABRhPositive", resourceCulture);
            }
        }
        
        public static string ABS_CANCEL {
            get {
                return ResourceManager.GetString("ABS_CANCEL", resourceCulture);
            }
        }
        
        public static string ABS_REQ {
            get {
                return ResourceManager.GetString("ABS_REQ", resourceCulture);
            }
        }
        
        public static string ABS_USG {
            get {
                return ResourceManager.GetString("ABS_USG", resourceCulture);
            }
        }
        
        public static string AbsenceType {
            get {
                return ResourceManager.GetString("AbsenceType", resourceCulture);
            }
        }
        
        public static string AbsentEmployeeDescriptionForDay {
            get {
                return ResourceManager.GetString("AbsentEmployeeDescriptionForDay", resourceCulture);
            }
        }
        
        public static string AbsentEmployeeDescriptionForHour {
            get {
                return ResourceManager.GetString("AbsentEmployeeDescriptionForHour", resourceCulture);
            }
        }
        
        public static string AbsentEmployeeDescriptionForMinute {
            get {
                return ResourceManager.GetString("AbsentEmployeeDescriptionForMinute", resourceCulture);
            }
        }
        
        public static string ActiveSsoLoginNotFound {
            get {
                return ResourceManager.GetString("ActiveSsoLoginNotFound", resourceCulture);
            }
        }
        
        public static string AddNewLeave {
            get {
                return ResourceManager.GetString("AddNewLeave", resourceCulture);
            }
        }
        
        public static string ADV_REQ {
            get {
                return ResourceManager.GetString("ADV_REQ", resourceCulture);
            }
        }
        
        public static string Advance {
            get {
                return ResourceManager.GetString("Advance", resourceCulture);
            }
        }
        
        public static string AMinuteAgo {
            get {
                return ResourceManager.GetString("AMinuteAgo", resourceCulture);
            }
        }
        
        public static string AnHourAgo {
            get {
                return ResourceManager.GetString("AnHourAgo", resourceCulture);
            }
        }
        
        public static string Approved {
            get {
                return ResourceManager.GetString("Approved", resourceCulture);
            }
        }
        
        public static string ApprovedOnes {
            get {
                return ResourceManager.GetString("ApprovedOnes", resourceCulture);
            }
        }
        
        public static string ARhNegative {
            get {
                return ResourceManager.GetString("ARhNegative", resourceCulture);
            }
        }
        
        public static string ARhPositive {
            get {
                return ResourceManager.GetString("ARhPositive", resourceCulture);
            }
        }
        
        public static string AttemptedToPerformUnauthorizedOperation {
            get {
                return ResourceManager.GetString("AttemptedToPerformUnauthorizedOperation", resourceCulture);
            }
        }
        
        public static string BRhNegative {
            get {
                return ResourceManager.GetString("BRhNegative", resourceCulture);
            }
        }
        
        public static string BRhPositive {
            get {
                return ResourceManager.GetString("BRhPositive", resourceCulture);
            }
        }
        
        public static string CancelledApprovedOnes {
            get {
                return ResourceManager.GetString("CancelledApprovedOnes", resourceCulture);
            }
        }
        
        public static string CancelledOnes {
            get {
                return ResourceManager.GetString("CancelledOnes", resourceCulture);
            }
        }
        
        public static string CannotConnectToRest {
            get {
                return ResourceManager.GetString("CannotConnectToRest", resourceCulture);
            }
        }
        
        public static string CannotReachRestSeviceUrl {
            get {
                return ResourceManager.GetString("CannotReachRestSeviceUrl", resourceCulture);
            }
        }
        
        public static string Certificate {
            get {
                return ResourceManager.GetString("Certificate", resourceCulture);
            }
        }
        
        public static string Child {
            get {
                return ResourceManager.GetString("Child", resourceCulture);
            }
        }
        
        public static string Competence {
            get {
                return ResourceManager.GetString("Competence", resourceCulture);
            }
        }
        
        public static string CouldNotFindRequestedSurvey {
            get {
                return ResourceManager.GetString("CouldNotFindRequestedSurvey", resourceCulture);
            }
        }
        
        public static string DateRange {
            get {
                return ResourceManager.GetString("DateRange", resourceCulture);
            }
        }
        
        public static string Day {
            get {
                return ResourceManager.GetString("Day", resourceCulture);
            }
        }
        
        public static string DaysAgo {
            get {
                return ResourceManager.GetString("DaysAgo", resourceCulture);
            }
        }
        
        public static string Debt {
            get {
                return ResourceManager.GetString("Debt", resourceCulture);
            }
        }
        
        public static string Divorced {
            get {
                return ResourceManager.GetString("Divorced", resourceCulture);
            }
        }
        
        public static string DOC_REQ {
            get {
                return ResourceManager.GetString("DOC_REQ", resourceCulture);
            }
        }
        
        public static string DocumentProcessDescriptionForDocumentAdd {
            get {
                return ResourceManager.GetString("DocumentProcessDescriptionForDocumentAdd", resourceCulture);
            }
        }
        
        public static string Doing {
            get {
                return ResourceManager.GetString("Doing", resourceCulture);
            }
        }
        
        public static string DoneExemption {
            get {
                return ResourceManager.GetString("DoneExemption", resourceCulture);
            }
        }
        
        public static string EDU_REQ {
            get {
                return ResourceManager.GetString("EDU_REQ", resourceCulture);
            }
        }
        
        public static string Education {
            get {
                return ResourceManager.GetString("Education", resourceCulture);
            }
        }
        
        public static string EducationPlanParticipationRequest {
            get {
                return ResourceManager.GetString("EducationPlanParticipationRequest", resourceCulture);
            }
        }
        
        public static string EmailFormatNotValid {
            get {
                return ResourceManager.GetString("EmailFormatNotValid", resourceCulture);
            }
        }
        
        public static string EmployeeCantHaveUsersOnMultipleCompanies {
            get {
                return ResourceManager.GetString("EmployeeCantHaveUsersOnMultipleCompanies", resourceCulture);
            }
        }
        
        public static string EmployeeNotFoundForGivenSsoUser {
            get {
                return ResourceManager.GetString("EmployeeNotFoundForGivenSsoUser", resourceCulture);
            }
        }
        
        public static string EPRT_REQ {
            get {
                return ResourceManager.GetString("EPRT_REQ", resourceCulture);
            }
        }
        
        public static string ErrorOccuredWhileConnectingToDatabase {
            get {
                return ResourceManager.GetString("ErrorOccuredWhileConnectingToDatabase", resourceCulture);
            }
        }
        
        public static string Exam {
            get {
                return ResourceManager.GetString("Exam", resourceCulture);
            }
        }
        
        public static string Exempt {
            get {
                return ResourceManager.GetString("Exempt", resourceCulture);
            }
        }
        
        public static string External {
            get {
                return ResourceManager.GetString("External", resourceCulture);
            }
        }
        
        public static string Father {
            get {
                return ResourceManager.GetString("Father", resourceCulture);
            }
        }
        
        public static string Female {
            get {
                return ResourceManager.GetString("Female", resourceCulture);
            }
        }
        
        public static string FieldIsRequired {
            get {
                return ResourceManager.GetString("FieldIsRequired", resourceCulture);
            }
        }
        
        public static string FreeText {
            get {
                return ResourceManager.GetString("FreeText", resourceCulture);
            }
        }
        
        public static string HasBeenRequested {
            get {
                return ResourceManager.GetString("HasBeenRequested", resourceCulture);
            }
        }
        
        public static string Hour {
            get {
                return ResourceManager.GetString("Hour", resourceCulture);
            }
        }
        
        public static string HoursAgo {
            get {
                return ResourceManager.GetString("HoursAgo", resourceCulture);
            }
        }
        
        public static string Internal {
            get {
                return ResourceManager.GetString("Internal", resourceCulture);
            }
        }
        
        public static string InvalidPassword {
            get {
                return ResourceManager.GetString("InvalidPassword", resourceCulture);
            }
        }
        
        public static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }
        
        public static string LeaveRequest {
            get {
                return ResourceManager.GetString("LeaveRequest", resourceCulture);
            }
        }
        
        public static string Male {
            get {
                return ResourceManager.GetString("Male", resourceCulture);
            }
        }
        
        public static string Man {
            get {
                return ResourceManager.GetString("Man", resourceCulture);
            }
        }
        
        public static string Married {
            get {
                return ResourceManager.GetString("Married", resourceCulture);
            }
        }
        
        public static string Minute {
            get {
                return ResourceManager.GetString("Minute", resourceCulture);
            }
        }
        
        public static string MinutesAgo {
            get {
                return ResourceManager.GetString("MinutesAgo", resourceCulture);
            }
        }
        
        public static string MonthsAgo {
            get {
                return ResourceManager.GetString("MonthsAgo", resourceCulture);
            }
        }
        
        public static string Mother {
            get {
                return ResourceManager.GetString("Mother", resourceCulture);
            }
        }
        
        public static string DorlevelHR {
            get {
                return ResourceManager.GetString("DorlevelHR", resourceCulture);
            }
        }
        
        public static string NewAdvanceRequest {
            get {
                return ResourceManager.GetString("NewAdvanceRequest", resourceCulture);
            }
        }
        
        public static string NewEducationRequest {
            get {
                return ResourceManager.GetString("NewEducationRequest", resourceCulture);
            }
        }
        
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        public static string NoConnectionCouldBeMadeToTargetMachine {
            get {
                return ResourceManager.GetString("NoConnectionCouldBeMadeToTargetMachine", resourceCulture);
            }
        }
        
        public static string NoDataFound {
            get {
                return ResourceManager.GetString("NoDataFound", resourceCulture);
            }
        }
        
        public static string NotDone {
            get {
                return ResourceManager.GetString("NotDone", resourceCulture);
            }
        }
        
        public static string OneMonthAgo {
            get {
                return ResourceManager.GetString("OneMonthAgo", resourceCulture);
            }
        }
        
        public static string OneSecondAgo {
            get {
                return ResourceManager.GetString("OneSecondAgo", resourceCulture);
            }
        }
        
        public static string OneWeekAgo {
            get {
                return ResourceManager.GetString("OneWeekAgo", resourceCulture);
            }
        }
        
        public static string OneYearAgo {
            get {
                return ResourceManager.GetString("OneYearAgo", resourceCulture);
            }
        }
        
        public static string OnlyOneSessionCanBeExistsWithSameUsername {
            get {
                return ResourceManager.GetString("OnlyOneSessionCanBeExistsWithSameUsername", resourceCulture);
            }
        }
        
        public static string Participation {
            get {
                return ResourceManager.GetString("Participation", resourceCulture);
            }
        }
        
        public static string Payslip {
            get {
                return ResourceManager.GetString("Payslip", resourceCulture);
            }
        }
        
        public static string PER_REQ {
            get {
                return ResourceManager.GetString("PER_REQ", resourceCulture);
            }
        }
        
        public static string PERF_APP {
            get {
                return ResourceManager.GetString("PERF_APP", resourceCulture);
            }
        }
        
        public static string PersonelRequestDesc {
            get {
                return ResourceManager.GetString("PersonelRequestDesc", resourceCulture);
            }
        }
        
        public static string PostPoned {
            get {
                return ResourceManager.GetString("PostPoned", resourceCulture);
            }
        }
        
        public static string Rejected {
            get {
                return ResourceManager.GetString("Rejected", resourceCulture);
            }
        }
        
        public static string RejectedOnes {
            get {
                return ResourceManager.GetString("RejectedOnes", resourceCulture);
            }
        }
        
        public static string RequestedOnes {
            get {
                return ResourceManager.GetString("RequestedOnes", resourceCulture);
            }
        }
        
        public static string RestSeviceAddressNotFound {
            get {
                return ResourceManager.GetString("RestSeviceAddressNotFound", resourceCulture);
            }
        }
        
        public static string SecondsAgo {
            get {
                return ResourceManager.GetString("SecondsAgo", resourceCulture);
            }
        }
        
        public static string ServerConnectionError {
            get {
                return ResourceManager.GetString("ServerConnectionError", resourceCulture);
            }
        }
        
        public static string ShowAll {
            get {
                return ResourceManager.GetString("ShowAll", resourceCulture);
            }
        }
        
        public static string Single {
            get {
                return ResourceManager.GetString("Single", resourceCulture);
            }
        }
        
        public static string SqlText {
            get {
                return ResourceManager.GetString("SqlText", resourceCulture);
            }
        }
        
        public static string SubEmployeeEducationRequest {
            get {
                return ResourceManager.GetString("SubEmployeeEducationRequest", resourceCulture);
            }
        }
        
        public static string SubstituteRole {
            get {
                return ResourceManager.GetString("SubstituteRole", resourceCulture);
            }
        }
        
        public static string TeamAbsenceRequest {
            get {
                return ResourceManager.GetString("TeamAbsenceRequest", resourceCulture);
            }
        }
        
        public static string ThisEducation {
            get {
                return ResourceManager.GetString("ThisEducation", resourceCulture);
            }
        }
        
        public static string TigerHR {
            get {
                return ResourceManager.GetString("TigerHR", resourceCulture);
            }
        }
        
        public static string TRI_PER1 {
            get {
                return ResourceManager.GetString("TRI_PER1", resourceCulture);
            }
        }
        
        public static string TRI_PER2 {
            get {
                return ResourceManager.GetString("TRI_PER2", resourceCulture);
            }
        }
        
        public static string TypeIn {
            get {
                return ResourceManager.GetString("TypeIn", resourceCulture);
            }
        }
        
        public static string Undefined {
            get {
                return ResourceManager.GetString("Undefined", resourceCulture);
            }
        }
        
        public static string UnexpectedErrorOccuredDuringTheProcess {
            get {
                return ResourceManager.GetString("UnexpectedErrorOccuredDuringTheProcess", resourceCulture);
            }
        }
        
        public static string UsedApprovedOnes {
            get {
                return ResourceManager.GetString("UsedApprovedOnes", resourceCulture);
            }
        }
        
        public static string UsedOnes {
            get {
                return ResourceManager.GetString("UsedOnes", resourceCulture);
            }
        }
        
        public static string UserNotFound {
            get {
                return ResourceManager.GetString("UserNotFound", resourceCulture);
            }
        }
        
        public static string UserNotFoundInCompany {
            get {
                return ResourceManager.GetString("UserNotFoundInCompany", resourceCulture);
            }
        }
        
        public static string Waiting {
            get {
                return ResourceManager.GetString("Waiting", resourceCulture);
            }
        }
        
        public static string WeeksAgo {
            get {
                return ResourceManager.GetString("WeeksAgo", resourceCulture);
            }
        }
        
        public static string Widow {
            get {
                return ResourceManager.GetString("Widow", resourceCulture);
            }
        }
        
        public static string WifeHusband {
            get {
                return ResourceManager.GetString("WifeHusband", resourceCulture);
            }
        }
        
        public static string WithName {
            get {
                return ResourceManager.GetString("WithName", resourceCulture);
            }
        }
        
        public static string WithReason {
            get {
                return ResourceManager.GetString("WithReason", resourceCulture);
            }
        }
        
        public static string Woman {
            get {
                return ResourceManager.GetString("Woman", resourceCulture);
            }
        }
        
        public static string YearsAgo {
            get {
                return ResourceManager.GetString("YearsAgo", resourceCulture);
            }
        }
        
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        public static string Yesterday {
            get {
                return ResourceManager.GetString("Yesterday", resourceCulture);
            }
        }
        
        public static string YouNeedToChangeYourPassword {
            get {
                return ResourceManager.GetString("YouNeedToChangeYourPassword", resourceCulture);
            }
        }
        
        public static string ZeroRhNegative {
            get {
                return ResourceManager.GetString("ZeroRhNegative", resourceCulture);
            }
        }
        
        public static string ZeroRhPositive {
            get {
                return ResourceManager.GetString("ZeroRhPositive", resourceCulture);
            }
        }
    }
}
