/*
 * Lists the notification kinds, numbered in blocks by area: 1-4 leave, 11-12 education, 21-22
 * advance, 31-33 PER, then 41 to 82. Every member carries a NotificationRedirectInfo attribute
 * that holds two strings, a ModuleEnum and, on some members, a number or a page fragment.
 */
using ObreVio.Objects.Attributes;
using System.Collections.Generic;

namespace ObreVio.Objects.Enums.Notification
{
    public enum NotificationTypeEnum
    {

        /// <summary>
        /// LeaveRequest is the only member that also carries a pop-up attribute, and its query
        /// string holds the ##ObjectId## token. Its redirect attribute also adds the number 1,
        /// which the other leave members leave out.
        /// </summary>
        [NotificationRedirectPopUpInfo("LeaveRequest", "MyTeamApproveRequested", "Leave", "?leaveId=##ObjectId##", "600", "4%")]
        [NotificationRedirectInfo("List", "Leave", ModuleEnum.Leave,1)]
        LeaveRequest = 1,

        [NotificationRedirectInfo("List", "Leave", ModuleEnum.Leave)]
        LeaveRequestApproval = 2,

        [NotificationRedirectInfo("List", "Leave", ModuleEnum.Leave)]
        LeaveRequestReject = 3,

        [NotificationRedirectInfo("List", "Leave", ModuleEnum.Leave)]
        LeaveUsageApproval = 4,

        #region Education
        [NotificationRedirectInfo("List", "Education", ModuleEnum.Education, 2)]
        EducationRequest = 11,

        [NotificationRedirectInfo("List", "Education", ModuleEnum.Education, 1)]
        EducationPlanAtendant = 12,
        #endregion

        #region Advance
        [NotificationRedirectInfo("List", "Finance", ModuleEnum.Finance, 1)]
        AdvanceRequest = 21,

        [NotificationRedirectInfo("List", "Finance", ModuleEnum.Finance, 1)]
        AdvanceApproval = 22,
        #endregion

        #region PER
        /// <summary>
        /// All three PER members use the Organisation strings together with ModuleEnum.Recruit,
        /// which is the value that LHR also aliases.
        /// </summary>
        [NotificationRedirectInfo("List", "Organisation", ModuleEnum.Recruit, 1)]
        PerRequest = 31,

        [NotificationRedirectInfo("List", "Organisation", ModuleEnum.Recruit, 1)]
        PerApproval = 32,

        [NotificationRedirectInfo("List", "Organisation", ModuleEnum.Recruit, 1)]
        PerRejection = 33,
        #endregion

        /// <summary>
        /// For this member and both trial-period members, the last argument is a fragment on Home,
        /// such as #surveys-cell, rather than a number.
        /// </summary>
        [NotificationRedirectInfo("Default", "Home", ModuleEnum.SurveyTest, "#surveys-cell")]
        SurveyTestAssignment = 41,

        [NotificationRedirectInfo("EditPersonalInfo", "PersonalInformation", ModuleEnum.PersonalInfo)]
        PersonalInfoRequestApproval = 51,

        [NotificationRedirectInfo("EditPersonalInfo", "PersonalInformation", ModuleEnum.PersonalInfo)]
        PersonalInfoRequestReject = 52,

        [NotificationRedirectInfo("List", "SuggestionComplaint", ModuleEnum.SuggestionComplaint, 1)]
        SuggestionComplaintRequest = 61,

        [NotificationRedirectInfo("List", "Performance", ModuleEnum.Performance)]
        PerformanceLastApproval = 71,

        /// <summary>
        /// Value 72 is left unused between the two performance members.
        /// </summary>
        [NotificationRedirectInfo("List", "Performance", ModuleEnum.Performance)]
        PerformanceEvaluationAssign = 73,

        [NotificationRedirectInfo("Default", "Home", ModuleEnum.Employee, "#waiting-operations-cell")]
        TrialPeriodFirstRequest = 81,

        [NotificationRedirectInfo("Default", "Home", ModuleEnum.Employee, "#waiting-operations-cell")]
        TrialPeriodSecondRequest = 82
    }
}
