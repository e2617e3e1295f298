/*
 * Renders the HR application's navigation menu as a Telerik menu named hrmenu, followed by a
 * script that gives its nodes ids. Execute builds the whole tree inside one Items lambda. Each
 * top-level folder is added only when its LicenseHelper check passes. Entries inside a folder are
 * filtered further by HRWebConfiguration flags, SettingsHelper.Instance settings, the logged-in
 * LogonDetail and a custom form list held in the session. Most links go through HrAdd with a
 * module number, an entry number and an OperationType, and a few use plain Add. The menu is
 * rendered before the closing HTML is written, so the script's DOM-ready handler runs against
 * markup that already carries the folder and link classes.
 */
using System.Web;
using System.Web.Mvc;
using Telerik.Web.Mvc.UI;
using Dorlevel.Framework.Core.Security.Authorization;
using Dorlevel.Framework.Resource;
using Dorlevel.HR.DTO.Enums;
using Dorlevel.HR.Lib;
using Dorlevel.HR.Lib.Helpers;
using Dorlevel.HR.Lib.Search.UI;
using Dorlevel.HR.Web.Configuration;
using Dorlevel.HR.DTO.LFlow;
using Dorlevel.HR.Lib.Absence;
using Dorlevel.HR.Lib.SearchEngine;
using Dorlevel.HR.Lib.Integration;
using Dorlevel.HR.Lib.Importing;
using Dorlevel.HR.Resource;
using Dorlevel.HR.Web.Extensions;
using HR.Rest.Core.Helpers;

namespace ASP
{
    public partial class _Views_Shared__MenuHR_cshtml : WebViewPage<object>
    {
        /// <summary>
        /// Runs on each render of this view. Output goes to the page in call order, so the markup
        /// produced by Render comes before the clearing div and script written at the end.
        /// </summary>
        public override void Execute()
        {
            // Writes two line breaks of literal output ahead of the menu markup.
            WriteLiteral("\r\n\r\n");

            // Top-level folders appear in the order their menu.Add calls run, so moving a block
            // moves its folder. Every folder carries the icon_folder class and every link carries
            // icon_fileedit. The script at the end selects nodes by these two classes, so a node
            // given neither class gets no generated id. The tree is rendered by the Render call
            // after this lambda returns.
            Html.Telerik().Menu().Name("hrmenu").Items(menu =>
            {
                // This first folder has no licence check, so every user gets it; only its children
                // are filtered.
                menu.Add().Text(NLanguageResource.Translate(LangEmployee.WORK_LEFTMENU_TITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(child =>
                {
                    // The main screen link is hidden only under the combined safety-with-employee
                    // licence. It is added with plain Add, so unlike its siblings it receives no
                    // module and entry numbers.
                    if (!LicenseHelper.CheckSafetyAndHealthWithEmployeeLicense())
                    {
                        // Url.Action builds each relative URL from an action name and a controller
                        // path that starts with "../". The same pattern is used for every link in
                        // the file.
                        child.Add().Text(NLanguageResource.Translate(LangEmployee.WORK_MAINSCREEN)).Url(Url.Action("Index", "../HRMain/Home/")).HtmlAttributes(new { @class = "icon_fileedit" });
                    }
                    // The three remaining links share module number 417 with entries 2, 3 and 4,
                    // all with OperationType.View, and they are added whatever the licence mix.
                    child.HrAdd(417, 2, OperationType.View).Text(NLanguageResource.Translate(LangHRCommon.WORK_CALENDAR_TITLE)).Url(Url.Action("Index", "../HRMain/Calendar")).HtmlAttributes(new { @class = "icon_fileedit" });
                    child.HrAdd(417, 3, OperationType.View).Text(NLanguageResource.Translate(LangHRCommon.WORK_MYREPORTS_TITLE)).Url(Url.Action("MyReportsList", "../HRMain/Reports")).HtmlAttributes(new { @class = "icon_fileedit" });
                    child.HrAdd(417, 4, OperationType.View).Text(NLanguageResource.Translate(LangHRCommon.WORK_MYCUSTOMREPORTS_TITLE)).Url(Url.Action("List", "../HRMain/MyCustomReports")).HtmlAttributes(new { @class = "icon_fileedit" });
                });

                // Either the employee licence or the combined licence opens the employee folder.
                // The same either-or test guards the definitions and settings folders further
                // down, so a change to this licence rule usually has to be made in all three
                // places.
                if (LicenseHelper.CheckEmployeeLicense() || LicenseHelper.CheckSafetyAndHealthWithEmployeeLicense())
                {
                    menu.Add().Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_LEFTMENU_TITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(o);
                }

                // All three conditions must hold: the absence licence,
                // AbsenceConfigurationUtil.ShowAbsenceMenu, and the absence of the combined
                // licence. Because && stops at the first false operand, ShowAbsenceMenu is not
                // called when the licence check fails.
                if (LicenseHelper.CheckAbsenceManLicense() && AbsenceConfigurationUtil.ShowAbsenceMenu() && !LicenseHelper.CheckSafetyAndHealthWithEmployeeLicense())
                {
                    // Children are chosen in three tiers: a configuration-dependent definitions
                    // block, links present whenever this folder exists, and links gated by payroll
                    // mode or a setting. Example: IKIZIN false, payroll on, IsLogo true, mode not
                    // NEW and the plan setting off gives entries 1, 2, 7, 8, 9, 10, 11, 12 and 16,
                    // which is nine links.
                    menu.Add().Text(NLanguageResource.Translate(LangAbsence.ABSENCE_TITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(child =>
                    {
                        // The first branch wins when IKIZIN is set or payroll is off, and it adds
                        // five definition links. IsLogo is tested only when that branch fails.
                        // When neither holds, no definition link is added and the folder begins
                        // with the absence book.
                        if (SettingsHelper.Instance.IKIZIN || !HRWebConfiguration.IsPayrollOn)
                        {
                            // Module 413, entries 1, 2, 5, 6 and 7. Entries 3 and 4 of this module
                            // do not occur anywhere in this file.
                            child.HrAdd(413, 1, OperationType.View).Text(NLanguageResource.Translate(LangAbsence.ABSENCE_TYPE_TITLE)).Url(Url.Action("ListAbsenceTypes", "../Absent/AbsenceType")).HtmlAttributes(new { @class = "icon_fileedit" });
                            child.HrAdd(413, 2, OperationType.View).Text(NLanguageResource.Translate(LangAbsence.ABSENCE_PARAMETER_TITLE)).Url(Url.Action("ListAbsenceParameters", "../Absent/AbsenceParameter")).HtmlAttributes(new { @class = "icon_fileedit" });
                            child.HrAdd(413, 5, OperationType.View).Text(NLanguageResource.Translate(LangAbsence.ABSENCE_ADVANCE_TITLE)).Url(Url.Action("Default", "../Absent/EarnedLeave")).HtmlAttributes(new { @class = "icon_fileedit" });
                            child.HrAdd(413, 6, OperationType.View).Text(NLanguageResource.Translate(LangAbsence.ABSENCE_ADVANCE_LIST_TITLE)).Url(Url.Action("List", "../Absent/EarnedLeaveList")).HtmlAttributes(new { @class = "icon_fileedit" });
                            child.HrAdd(413, 7, OperationType.View).Text(NLanguageResource.Translate(LangAbsence.ABSENCE_OPERATION_TITLE)).Url(Url.Action("List", "../Absent/HRAbsenceOperations")).HtmlAttributes(new { @class = "icon_fileedit" });

                        }
                        else if (HRWebConfiguration.IsLogo)
                        {
                            // This shorter list repeats entries 1, 2 and 7 with the same texts and
                            // URLs as the first branch, and leaves out the two earned-leave links,
                            // 5 and 6. The branches are exclusive, so no entry is added twice.
                            child.HrAdd(413, 1, OperationType.View).Text(NLanguageResource.Translate(LangAbsence.ABSENCE_TYPE_TITLE)).Url(Url.Action("ListAbsenceTypes", "../Absent/AbsenceType")).HtmlAttributes(new { @class = "icon_fileedit" });
                            child.HrAdd(413, 2, OperationType.View).Text(NLanguageResource.Translate(LangAbsence.ABSENCE_PARAMETER_TITLE)).Url(Url.Action("ListAbsenceParameters", "../Absent/AbsenceParameter")).HtmlAttributes(new { @class = "icon_fileedit" });
                            child.HrAdd(413, 7, OperationType.View).Text(NLanguageResource.Translate(LangAbsence.ABSENCE_OPERATION_TITLE)).Url(Url.Action("List", "../Absent/HRAbsenceOperations")).HtmlAttributes(new { @class = "icon_fileedit" });
                        }
                        // From here on, links are added whenever the absence folder exists,
                        // whichever definition branch ran above.
                        child.HrAdd(413, 8, OperationType.View).Text(NLanguageResource.Translate(LangAbsence.ABSENCE_BOOK_TITLE)).Url(Url.Action("AbsenceBook", "../Absent/AbsenceBook")).HtmlAttributes(new { @class = "icon_fileedit" });
                        // The group absentee link points at the Employee controller path, not the
                        // Absent area used by the definition links.
                        child.HrAdd(413, 9, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_MUTABBAKAT)).Url(Url.Action("GroupAbsentee", "../Employee/AddGroupAbsentee")).HtmlAttributes(new { @class = "icon_fileedit" });

                        // Entry 10 is passed OperationType.Add instead of View, and its URL points
                        // at the B2E area.
                        child.HrAdd(413, 10, OperationType.Add).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_MUTABBAKAT_ISLEMLERI)).Url(Url.Action("EmployeeAbsenteeOperations", "../B2E/Absentee")).HtmlAttributes(new { @class = "icon_fileedit" });
                        // Consolidation, entry 11, has no condition of its own inside this folder.
                        child.HrAdd(413, 11, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.ABSENTEE_CONSOLIDATION)).Url(Url.Action("AbsenteeConsolidationList", "../Employee/AbsenteeConsolidation")).HtmlAttributes(new { @class = "icon_fileedit" });
                        // The migration and rollback links appear only when PayrollIntegrationMode
                        // equals PayrollModeEnum.NEW; any other mode skips both. Rollback, like
                        // entry 10, is passed OperationType.Add.
                        if (HRWebConfiguration.PayrollIntegrationMode == PayrollModeEnum.NEW)
                        {
                            child.HrAdd(413, 13, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_ABSENTEE_MIGRATION)).Url(Url.Action("AbsenteeMigrationList", "../Employee/AbsenteeMigration")).HtmlAttributes(new { @class = "icon_fileedit" });
                            child.HrAdd(413, 14, OperationType.Add).Text(NLanguageResource.Translate(LangAbsence.ABSENTEE_ROLLBACK_TITLE)).Url(Url.Action("RollbackList", "../Employee/AbsenteeRollback")).HtmlAttributes(new { @class = "icon_fileedit" });
                        }
                        // Entry 15 depends only on the ShowAbsenteePlanOnB2E setting, not on
                        // payroll mode, and it routes to the B2E controller path, as entry 10
                        // does.
                        if(SettingsHelper.Instance.ShowAbsenteePlanOnB2E)
                        {
                            child.HrAdd(413, 15, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_MUTABBAKAT_PLANLARI)).Url(Url.Action("AbsenteePlans", "../B2E/Absentee")).HtmlAttributes(new { @class = "icon_fileedit" });

                        }
                        // Entry 12 is added after 15, so display order follows statement order
                        // rather than entry number. The Printing action gets Id = 1 here. The
                        // debit print link passes 2 and the education print link passes 3, so the
                        // three links share one action and differ only by this value.
                        child.HrAdd(413, 12, OperationType.View).Text(NLanguageResource.Translate(LangHRCommon.WORK_PRINT_TITLE)).Url(Url.Action("Print", "../HRMain/Printing",new { Id = 1})).HtmlAttributes(new { @class = "icon_fileedit" });
                        // This overload takes a fourth argument: the result of the same absence
                        // licence check that guards the folder. The report link passes
                        // DocumentTypeEnum.ABSENCE cast to int as Id, a pattern the other modules'
                        // report entries follow.
                        child.HrAdd(413, 16, OperationType.View, LicenseHelper.CheckAbsenceManLicense()).Text(NLanguageResource.Translate(LangAbsence.ABSENCE_REPORTS_TITLE)).Url(Url.Action("ListReportsForm", "../HRCommon/ReportTemplates",new { Id = (int)DocumentTypeEnum.ABSENCE })).HtmlAttributes(new { @class = "icon_fileedit" });
                    });
                }

                // The education folder depends on a single licence check and has no inner
                // conditions, so all eleven links are added whenever it appears.
                if (LicenseHelper.CheckEducationLicense())
                {
                    menu.Add().Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_EDUCATION_TITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(child =>
                    {
                        // Display order of the entry numbers is 1, 12, 2, 10, 3, 4, 5, 7, 11, 9,
                        // 13. Each request link sits right after the link with the matching
                        // non-request title, whatever its number.
                        child.HrAdd(402, 1, OperationType.View).Text(NLanguageResource.Translate(LangEducation.EDUCATION_TITLE)).Url(Url.Action("ListEducation", "../Education/Home")).HtmlAttributes(new { @class = "icon_fileedit" });
                        // The request list goes to its own controller path, separate from the
                        // education list above it.
                        child.HrAdd(402, 12, OperationType.View).Text(NLanguageResource.Translate(LangEducation.EDUCATION_REQUEST_TITLE)).Url(Url.Action("ListEducationRequests", "../Education/EducationRequest")).HtmlAttributes(new { @class = "icon_fileedit" });

                        // The plan link and the plan request link follow the same pairing as the
                        // two links above them.
                        child.HrAdd(402, 2, OperationType.View).Text(NLanguageResource.Translate(LangEducation.EDUCATION_PLAN_TITLE)).Url(Url.Action("ListEducationPlan", "../Education/EducationPlan")).HtmlAttributes(new { @class = "icon_fileedit" });
                        child.HrAdd(402, 10, OperationType.View).Text(NLanguageResource.Translate(LangEducation.EDUCATION_PLAN_REQUEST_TITLE)).Url(Url.Action("ListEducationPlanRequests", "../Education/EducationPlanRequest")).HtmlAttributes(new { @class = "icon_fileedit" });

                        child.HrAdd(402, 3, OperationType.View).Text(NLanguageResource.Translate(LangEducation.EDUCATION_REAL_TITLE)).Url(Url.Action("ListEducationReal", "../Education/EducationReal")).HtmlAttributes(new { @class = "icon_fileedit" });
                        child.HrAdd(402, 4, OperationType.View).Text(NLanguageResource.Translate(LangEducation.EDUCATION_EXAM_TITLE)).Url(Url.Action("ListExams", "../Education/Exam")).HtmlAttributes(new { @class = "icon_fileedit" });
                        child.HrAdd(402, 5, OperationType.View).Text(NLanguageResource.Translate(LangEducation.EDUCATION_EDUCATOR_TITLE)).Url(Url.Action("ListEducators", "../Education/Educator")).HtmlAttributes(new { @class = "icon_fileedit" });
                        child.HrAdd(402, 7, OperationType.View).Text(NLanguageResource.Translate(LangEducation.EDUCATION_MATERIAL)).Url(Url.Action("ListMaterials", "../Education/Material")).HtmlAttributes(new { @class = "icon_fileedit" });

                        // This print link passes Id = 3 to the shared Printing action.
                        child.HrAdd(402, 11, OperationType.View).Text(NLanguageResource.Translate(LangHRCommon.WORK_PRINT_EDUCATION_TITLE)).Url(Url.Action("Print", "../HRMain/Printing",new { Id = 3})).HtmlAttributes(new { @class = "icon_fileedit" });
                        // The last two entries pass CheckEducationLicense, the check that opened
                        // this folder, as the fourth argument. The report list uses
                        // DocumentTypeEnum.EDUCATION as Id.
                        child.HrAdd(402, 9, OperationType.View, LicenseHelper.CheckEducationLicense()).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_EDUCATION_REPORTS_TITLE)).Url(Url.Action("ListReportsForm", "../HRCommon/ReportTemplates",new { Id = (int)DocumentTypeEnum.EDUCATION })).HtmlAttributes(new { @class = "icon_fileedit" });
                        child.HrAdd(402, 13, OperationType.View, LicenseHelper.CheckEducationLicense()).Text(NLanguageResource.Translate(LangEducation.EDUCATION_CALENDAR_LEFTMENU_TITLE)).Url(Url.Action("Index", "../Education/EducationCalendar")).HtmlAttributes(new { @class = "icon_fileedit" });
                    });
                }

                // Either safety licence opens this folder. The section link and the report flag
                // below depend on the plain safety licence alone, so the contents differ with the
                // licence mix.
                if (LicenseHelper.CheckSafetyHealthLicense() || LicenseHelper.CheckSafetyAndHealthWithEmployeeLicense())
                {
                    menu.Add().Text(NLanguageResource.Translate(LangSafetyAndHealth.M_SH)).HtmlAttributes(new { @class = "icon_folder" }).Items(child =>
                    {
                        // Module 403 entries 1 to 8 appear in order, and only entry 4 is
                        // conditional.
                        child.HrAdd(403, 1, OperationType.View).Text(NLanguageResource.Translate(LangSafetyAndHealth.EXAMINATION_TITLE)).Url(Url.Action("ListExamination", "../SafetyAndHealth/Examination")).HtmlAttributes(new { @class = "icon_fileedit" });
                        child.HrAdd(403, 2, OperationType.View).Text(NLanguageResource.Translate(LangSafetyAndHealth.EXAMINATIONFREQUENCY_TITLE)).Url(Url.Action("ListExaminationFrequency", "../SafetyAndHealth/ExaminationFrequency")).HtmlAttributes(new { @class = "icon_fileedit" });
                        child.HrAdd(403, 3, OperationType.View).Text(NLanguageResource.Translate(LangSafetyAndHealth.CONSTRAINT_TITLE)).Url(Url.Action("ConstraintList", "../SafetyAndHealth/Constraint")).HtmlAttributes(new { @class = "icon_fileedit" });
                        // With only the combined licence, entry 4 is skipped and the folder holds
                        // seven links. With the plain safety licence it holds eight.
                        if (LicenseHelper.CheckSafetyHealthLicense())
                        {

                            // The constraint section link is the only safety link whose visibility
                            // changes between the two safety licences.
                            child.HrAdd(403, 4, OperationType.View).Text(NLanguageResource.Translate(LangSafetyAndHealth.SB_SECTION)).Url(Url.Action("ListConstraintSection", "../SafetyAndHealth/ConstraintSection")).HtmlAttributes(new { @class = "icon_fileedit" });
                        }
                        child.HrAdd(403, 5, OperationType.View).Text(NLanguageResource.Translate(LangSafetyAndHealth.WORK_ACCIDENT_TITLE)).Url(Url.Action("ListWorkAccident", "../SafetyAndHealth/WorkAccidentList")).HtmlAttributes(new { @class = "icon_fileedit" });
                        child.HrAdd(403, 6, OperationType.View).Text(NLanguageResource.Translate(LangSafetyAndHealth.ISG_PERIODIC_TITLE)).Url(Url.Action("ListPeriodicExamination", "../SafetyAndHealth/PeriodicExaminationList")).HtmlAttributes(new { @class = "icon_fileedit" });
                        child.HrAdd(403, 7, OperationType.View).Text(NLanguageResource.Translate(LangSafetyAndHealth.ISG_MEDICAL_TITLE)).Url(Url.Action("ListMedicalExamination", "../SafetyAndHealth/MedicalExaminationList")).HtmlAttributes(new { @class = "icon_fileedit" });
                        // Whenever CheckSafetyHealthLicense is false here, the folder was opened
                        // by the combined licence, and that false value is what HrAdd receives.
                        // The other report entries with a fourth argument pass the same check that
                        // opened their folder. The Id is DocumentTypeEnum.OSGB cast to int.
                        child.HrAdd(403, 8, OperationType.View, LicenseHelper.CheckSafetyHealthLicense()).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_SHEALTH_REPORTS_TITLE)).Url(Url.Action("ListReportsForm", "../HRCommon/ReportTemplates",new { Id = (int)DocumentTypeEnum.OSGB })).HtmlAttributes(new { @class = "icon_fileedit" });
                    });
                }


                // The organisation management folder has three links under module 411, entries 1,
                // 5 and 6, and no inner conditions.
                if (LicenseHelper.CheckOrganizationManLicense())
                {
                    menu.Add().Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_ORGANIZATIONALMANAGEMENT_TITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(item =>
                    {
                        // The lambda parameter is named item here rather than child, but it is
                        // used the same way.
                        item.HrAdd(411, 1, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_ORGANIZATIONALMANAGEMENT_SCENARIO_TITLE)).Url(Url.Action("ListScenarios", "../OrganizationManagement/Scenario")).HtmlAttributes(new { @class = "icon_fileedit" });
                        item.HrAdd(411, 5, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_ORGANIZATIONALMANAGEMENT_HEADCOUNT_TITLE)).Url(Url.Action("List", "../OrganizationManagement/HeadCount")).HtmlAttributes(new { @class = "icon_fileedit" });
                        // This report link is for DocumentTypeEnum.ORGANIZATIONMAN and again
                        // passes the folder's own licence check as the fourth argument.
                        item.HrAdd(411, 6, OperationType.View, LicenseHelper.CheckOrganizationManLicense()).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_ORGANIZATION_REPORTS_TITLE)).Url(Url.Action("ListReportsForm", "../HRCommon/ReportTemplates",new { Id = (int)DocumentTypeEnum.ORGANIZATIONMAN })).HtmlAttributes(new { @class = "icon_fileedit" });

                    });
                }

                // The recruitment folder nests a subfolder before its direct links, so it has two
                // levels of children.
                if (LicenseHelper.CheckRecruitLicense())
                {
                    menu.Add().Text(NLanguageResource.Translate(LangRecruit.M_RECRUITMENT)).HtmlAttributes(new { @class = "icon_folder" }).Items(item =>
                    {
                        // The subfolder and its first link share the M_REQUISITION_ALT text. The
                        // script prefixes folders with tab_ and links with tabItem_, so the two
                        // still get different ids.
                        item.Add().Text(NLanguageResource.Translate(LangRecruit.M_REQUISITION_ALT)).HtmlAttributes(new { @class = "icon_folder" }).Items(child =>

                        {
                            // Both links in this subfolder are passed module 407 and entry 6. They
                            // differ only in text and target controller.
                            child.HrAdd(407, 6, OperationType.View).Text(NLanguageResource.Translate(LangRecruit.M_REQUISITION_ALT)).Url(Url.Action("ListAnnouncement", "../Recruit/Announcement")).HtmlAttributes(new { @class = "icon_fileedit" });
                            child.HrAdd(407, 6, OperationType.View).Text(NLanguageResource.Translate(LangRecruit.PUBLISHED_ADVERTISEMENT_TITLE)).Url(Url.Action("ListPublishedAdvertisements", "../Recruit/PublishedAdvertisements")).HtmlAttributes(new { @class = "icon_fileedit" });

                        });
                        // The direct links use entries 7, 10, 9, 8, 11 and 12, in that display
                        // order.
                        item.HrAdd(407, 7, OperationType.View).Text(NLanguageResource.Translate(LangRecruit.M_CANDIDATE)).Url(Url.Action("ListCandidates", "../Recruit/SearchCandidate")).HtmlAttributes(new { @class = "icon_fileedit" });
                        item.HrAdd(407, 10, OperationType.View).Text(NLanguageResource.Translate(LangRecruit.M_INTERVIEW_BUTTON)).Url(Url.Action("ListInterview", "../Recruit/Interview")).HtmlAttributes(new { @class = "icon_fileedit" });
                        item.HrAdd(407, 9, OperationType.View).Text(NLanguageResource.Translate(LangRecruit.CV_CARD_TITLE)).Url(Url.Action("ListMainResumes", "../Recruit/Resume")).HtmlAttributes(new { @class = "icon_fileedit" });
                        item.HrAdd(407, 8, OperationType.View).Text(NLanguageResource.Translate(LangRecruit.M_CANDIDATE_BLACK_LIST)).Url(Url.Action("ListBlackList", "../Recruit/ResumeBlackList")).HtmlAttributes(new { @class = "icon_fileedit" });
                        // The B2E request list receives PerRequestListTypeEnum.ALLREQUEST, cast to
                        // int, as its Id route value.
                        item.HrAdd(407, 11, OperationType.View).Text(NLanguageResource.Translate(LangRecruit.CANDIDATE_REQUEST_OPERATION_TITLE)).Url(Url.Action("ListPerRequest", "../B2E/Recruit", new { Id = (int)PerRequestListTypeEnum.ALLREQUEST })).HtmlAttributes(new { @class = "icon_fileedit" });
                        // This report link is for DocumentTypeEnum.RECRUIT. It uses the
                        // three-argument HrAdd without a licence flag, unlike the absence,
                        // education, safety, organisation and performance report links.
                        item.HrAdd(407, 12, OperationType.View).Text(NLanguageResource.Translate(LangRecruit.RECRUIT_REPORTS_TITLE)).Url(Url.Action("ListReportsForm", "../HRCommon/ReportTemplates",new { Id = (int)DocumentTypeEnum.RECRUIT })).HtmlAttributes(new { @class = "icon_fileedit" });

                    });
                }

                // The survey and test folder has two links under module 409, entries 1 and 3.
                if (LicenseHelper.CheckSurveyTestLicense())
                {
                    menu.Add().Text(NLanguageResource.Translate(LangSurveyTest.M_SURVEY_TEST)).HtmlAttributes(new { @class = "icon_folder" }).Items(item =>
                    {


                        item.HrAdd(409, 1, OperationType.View).Text(NLanguageResource.Translate(LangSurveyTest.M_TEST_OPERATIONS)).Url(Url.Action("Default", "../SurveyTest/Home")).HtmlAttributes(new { @class = "icon_fileedit" });
                        // This report link is for DocumentTypeEnum.SURVEYTEST and, like the
                        // recruitment one, passes no licence argument.
                        item.HrAdd(409, 3, OperationType.View).Text(NLanguageResource.Translate(LangSurveyTest.TEST_REPORTS_TITLE)).Url(Url.Action("ListReportsForm", "../HRCommon/ReportTemplates", new { Id = (int)DocumentTypeEnum.SURVEYTEST })).HtmlAttributes(new { @class = "icon_fileedit" });

                    });
                }

                // The performance folder has four links under module 408, entries 1 to 4, and no
                // inner conditions.
                if (LicenseHelper.CheckPerformanceLicense())
                {
                    menu.Add().Text(NLanguageResource.Translate(LangPerformance.R_APPRAISAL)).HtmlAttributes(new { @class = "icon_folder" }).Items(item =>
                    {
                        // The main period link comes first. The three that follow keep the same
                        // View operation.
                        item.HrAdd(408, 1, OperationType.View).Text(NLanguageResource.Translate(LangPerformance.BTN_MAIN_PERIOD_TEXT)).Url(Url.Action("ListMainPeriod", "../Performance/MainPeriod")).HtmlAttributes(new { @class = "icon_fileedit" });

                        item.HrAdd(408, 2,OperationType.View).Text(NLanguageResource.Translate(LangPerformance.R_TARGET_GROUPS)).Url(Url.Action("ListTargetGroups", "../Performance/TargetGroups")).HtmlAttributes(new { @class = "icon_fileedit" });
                        item.HrAdd(408, 3,OperationType.View).Text(NLanguageResource.Translate(LangPerformance.A_TEMPLATE)).Url(Url.Action("ListTemplate", "../Performance/Template")).HtmlAttributes(new { @class = "icon_fileedit" });
                        // The report link passes CheckPerformanceLicense, the check that opened
                        // this folder, and DocumentTypeEnum.PERFORMANCE as Id.
                        item.HrAdd(408, 4, OperationType.View, LicenseHelper.CheckPerformanceLicense()).Text(NLanguageResource.Translate(LangPerformance.PERFORMANCE_REPORTS_TITLE)).Url(Url.Action("ListReportsForm", "../HRCommon/ReportTemplates",new { Id = (int)DocumentTypeEnum.PERFORMANCE })).HtmlAttributes(new { @class = "icon_fileedit" });
                    });
                }

                // This is the definitions folder, made of subfolders of reference lists. Under the
                // combined licence most subfolders are skipped and a reduced set appears instead.
                // Links here use module number 400, except the user settings subfolder, which uses
                // 404. Across this folder the 400 entry numbers range from 1 to 93 and are not in
                // display order.
                if (LicenseHelper.CheckEmployeeLicense() || LicenseHelper.CheckSafetyAndHealthWithEmployeeLicense())
                {
                    menu.Add().Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_DEFINATIONS_TITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(item =>
                    {
                        // Without the combined licence, the basic parameters subfolder comes first
                        // and holds the organisational structure lists, entries 1 to 8.
                        if(!LicenseHelper.CheckSafetyAndHealthWithEmployeeLicense())
                        {
                            item.Add().Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASIC_PARAMETERS_TITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(child =>
                            {
                            
                                // Each list here uses the List action on its own HRCommon
                                // controller path, so a new entry of this kind changes only the
                                // text key, entry number and controller.
                                child.HrAdd(400, 1, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASIC_PARAMETERS_ORGANIZATIONALSECTION_TITLE)).Url(Url.Action("List", "../HRCommon/OrganizationalSection")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 2, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASIC_PARAMETERS_DEPARTMENT_TITLE)).Url(Url.Action("List", "../HRCommon/Department")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 3, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASIC_PARAMETERS_UNIT_TITLE)).Url(Url.Action("List", "../HRCommon/Unit")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 4, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASIC_PARAMETERS_POSITION_TITLE)).Url(Url.Action("List", "../HRCommon/Position")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 5, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASIC_PARAMETERS_GRADE_TITLE)).Url(Url.Action("List", "../HRCommon/Grade")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 6, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASIC_PARAMETERS_OPERATIONALAREA_TITLE)).Url(Url.Action("List", "../HRCommon/OperationalArea")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 7, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASIC_PARAMETERS_SECTOR_TITLE)).Url(Url.Action("List", "../HRCommon/Sector")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 8, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_PROFESSION_TITLE)).Url(Url.Action("List", "../HRCommon/Profession")).HtmlAttributes(new { @class = "icon_fileedit" });
                                // The organisation item integration link needs
                                // PayrollIntegrationMode NEW and
                                // OrgItemIntegrationUtil.ShowIntegration. It is added with plain
                                // Add, so unlike its siblings it receives no module and entry
                                // numbers.
                                if (HRWebConfiguration.PayrollIntegrationMode == PayrollModeEnum.NEW && OrgItemIntegrationUtil.ShowIntegration())
                                {
                                    child.Add().Text(NLanguageResource.Translate(LangHRCommon.BETWEEN_TRANSACTION_ORGANIZATIONAL)).Url(Url.Action("ViewOrgItemIntegration", "../HRCommon/OrganizationItem")).HtmlAttributes(new { @class = "icon_fileedit" });
                                }
                            });
                        }
                        // The category subfolder is always present in this folder. Under the
                        // combined licence it holds only country, city, town and locality, entries
                        // 11 to 14. Otherwise main region and sub region, entries 9 and 10, come
                        // first.
                        item.Add().Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASIC_PARAMETERS_CATEGORY_TITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(child =>
                        {
                            if (!LicenseHelper.CheckSafetyAndHealthWithEmployeeLicense())
                            {
                                // Main region and sub region are the only links withheld inside
                                // this subfolder.
                                child.HrAdd(400, 9, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASIC_PARAMETERS_MAINREGION_TITLE)).Url(Url.Action("List", "../HRCommon/MainRegion")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 10, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASIC_PARAMETERS_SUBREGION_TITLE)).Url(Url.Action("List", "../HRCommon/SubRegion")).HtmlAttributes(new { @class = "icon_fileedit" });
                            }
                            // These four links are added whatever the licence mix.
                            child.HrAdd(400, 11, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASIC_PARAMETERS_COUNTRY_TITLE)).Url(Url.Action("List", "../HRCommon/Country")).HtmlAttributes(new { @class = "icon_fileedit" });
                            child.HrAdd(400, 12, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASIC_PARAMETERS_CITY_TITLE)).Url(Url.Action("List", "../HRCommon/City")).HtmlAttributes(new { @class = "icon_fileedit" });
                            child.HrAdd(400, 13, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASIC_PARAMETERS_TOWN_TITLE)).Url(Url.Action("List", "../HRCommon/Town")).HtmlAttributes(new { @class = "icon_fileedit" });
                            child.HrAdd(400, 14, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASIC_PARAMETERS_LOCALITY_TITLE)).Url(Url.Action("List", "../HRCommon/Locality")).HtmlAttributes(new { @class = "icon_fileedit" });
                        });

                        // The certificate, language and school lists, entries 15 to 24, appear
                        // only without the combined licence.
                        if (!LicenseHelper.CheckSafetyAndHealthWithEmployeeLicense())
                        {
                            item.Add().Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASIC_PARAMETERS_CERTIFICATE_TITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(child =>
                            {
                                // The entries run 15 to 24 in display order, one per HRCommon
                                // list.
                                child.HrAdd(400, 15, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_CERTIFICATE_TITLE)).Url(Url.Action("List", "../HRCommon/Certificate")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 16, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASIC_PARAMETERS_LANGUAGE_TITLE)).Url(Url.Action("List", "../HRCommon/Language")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 17, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.UNIVERSITYDESCRIPTION_TITLE)).Url(Url.Action("List", "../HRCommon/UniversityType")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 18, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.UNIVERSE_EDUCATION3_TITLE)).Url(Url.Action("List", "../HRCommon/UniversityEducationType")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 19, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.UNIVERSITY_TITLE)).Url(Url.Action("List","../HRCommon/University")).HtmlAttributes(new { @class = "icon_fileedit"});
                                child.HrAdd(400, 20, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_UNIVERSITYINSTITUTE_TITLE)).Url(Url.Action("List", "../HRCommon/UniversityInstitute")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 21, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.UNIVERSITYFACULTY_TITLE)).Url(Url.Action("List", "../HRCommon/UniversityFaculty")).HtmlAttributes( new { @class = "icon_fileedit" });
                                child.HrAdd(400, 22, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_UNIVERSITYSECTION_TITLE)).Url(Url.Action("List", "../HRCommon/UniversitySection")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 23, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.HIGHSCHOOL_TITLE)).Url(Url.Action("List", "../HRCommon/HighSchoolType")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 24, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_HIGHSCHOOLSECTION_TITLE)).Url(Url.Action("List", "../HRCommon/HighSchoolSection")).HtmlAttributes(new { @class = "icon_fileedit" });
                            });
                        }
                        // This block repeats the combined-licence test of the block above. It adds
                        // the bank, code group, others and occupational subfolders, plus education
                        // definitions when the education licence is present. The test's positive
                        // form below adds the reduced others subfolder, so exactly one of the two
                        // others subfolders appears.
                        if (!LicenseHelper.CheckSafetyAndHealthWithEmployeeLicense())
                        {
                            // The bank subfolder holds the bank and branch lists, entries 32 and
                            // 33.
                            item.Add().Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BANK_TABTITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(child =>
                            {
                                // The bank and branch lists are two separate HRCommon controllers.
                                child.HrAdd(400, 32, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BANK_BANK_TABTITLE)).Url(Url.Action("List", "../HRCommon/Bank")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 33, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BANK_BANKBRANCH_TITLE)).Url(Url.Action("List", "../HRCommon/BankBranch")).HtmlAttributes(new { @class = "icon_fileedit" });
                            });


                            // The code group list, entry 34, comes first, followed by
                            // EmployeeCode1 to EmployeeCode8 as entries 35 to 42, one step each.
                            item.Add().Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASICPARAMETERS_CODEGROUP_TITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(child =>
                            {
                                // Each code list number is the group entry plus its index. For
                                // example, EmployeeCode3 is 34 + 3 = 37.
                                child.HrAdd(400, 34, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASICPARAMETERS_CODEGROUP_GROUPS_TITLE)).Url(Url.Action("List", "../HRCommon/EmployeeCodeGroup")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 35, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASICPARAMETERS_CODEGROUP_CODE1_TITLE)).Url(Url.Action("List", "../HRCommon/EmployeeCode1")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 36, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASICPARAMETERS_CODEGROUP_CODE2_TITLE)).Url(Url.Action("List", "../HRCommon/EmployeeCode2")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 37, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASICPARAMETERS_CODEGROUP_CODE3_TITLE)).Url(Url.Action("List", "../HRCommon/EmployeeCode3")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 38, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASICPARAMETERS_CODEGROUP_CODE4_TITLE)).Url(Url.Action("List", "../HRCommon/EmployeeCode4")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 39, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASICPARAMETERS_CODEGROUP_CODE5_TITLE)).Url(Url.Action("List", "../HRCommon/EmployeeCode5")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 40, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASICPARAMETERS_CODEGROUP_CODE6_TITLE)).Url(Url.Action("List", "../HRCommon/EmployeeCode6")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 41, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASICPARAMETERS_CODEGROUP_CODE7_TITLE)).Url(Url.Action("List", "../HRCommon/EmployeeCode7")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 42, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASICPARAMETERS_CODEGROUP_CODE8_TITLE)).Url(Url.Action("List", "../HRCommon/EmployeeCode8")).HtmlAttributes(new { @class = "icon_fileedit" });
                            });

                            // The others subfolder mixes targets from the HRCommon, Education and
                            // NewPayroll controller paths, all under module number 400. Its entry
                            // numbers jump: 25, 26, 89, 91, 27 and so on.
                            item.Add().Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASICPARAMETERS_OTHERS_TITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(child =>
                            {
                                // Entry 26, disability, is the one link this subfolder shares with
                                // the reduced others subfolder used under the combined licence.
                                child.HrAdd(400, 25, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_SHIFT_TITLE)).Url(Url.Action("List", "../HRCommon/Shift")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 26, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_DISABILITY_TITLE)).Url(Url.Action("List", "../HRCommon/Disability")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 89, OperationType.View).Text(NLanguageResource.Translate(LangEducation.EDUCATION_LOCATION_TITLE)).Url(Url.Action("ListLocations", "../Education/Location")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 91, OperationType.View).Text(NLanguageResource.Translate(LangHRCommon.SETTINGS_TAB_EDUCATIONLEVEL_TITLE)).Url(Url.Action("List", "../HRCommon/EducationLevel")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 27, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_CONVICTED_PARAMETER)).Url(Url.Action("List", "../HRCommon/ConvictedCategory")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 28, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_PROMOTION_REASON)).Url(Url.Action("List", "../HRCommon/PromotionReason")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 29, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASIC_PARAMETERS_DRIVERLICENSETYPEPARAMETER)).Url(Url.Action("List", "../HRCommon/DriverLicenseType")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 30, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.ASIC_PARAMETERS_PRIZE_PUNISHMENT_TYPE)).Url(Url.Action("List", "../HRCommon/PrizePunishmentType")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 72, OperationType.View).Text(NLanguageResource.Translate(LangHRCommon.BASIC_PARAMETERS_PRIZE_PUNISHMENT_REASON)).Url(Url.Action("List", "../HRCommon/PrizePunishmentReason")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 31, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASIC_PARAMETERS_DOCUMENTGROUP_TITLE)).Url(Url.Action("List", "../HRCommon/DocumentGroup")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 45, OperationType.View).Text(NLanguageResource.Translate(LangEducation.EDUCATION_TITLE_EDUCATIONQUALITYGROUP)).Url(Url.Action("List", "../HRCommon/QualityGroup")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 80, OperationType.View).Text(NLanguageResource.Translate(LangEducation.EDUCATION_TITLE_EDUCATIONQUALITY)).Url(Url.Action("ListQualities", "../Education/Quality")).HtmlAttributes(new { @class = "icon_fileedit" });

                                // The check list, check list type and service routing links take
                                // entries 53 to 55 in display order.
                                child.HrAdd(400, 53, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.CHECK_LIST_BUTTON)).Url(Url.Action("List", "../HRCommon/CheckList")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 54, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.CHECK_LIST_TYPE)).Url(Url.Action("List", "../HRCommon/CheckListType")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 55, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.SERVICE_ROUTING)).Url(Url.Action("List", "../HRCommon/ServiceRouting")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 56, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_FOREIGN_LANGUAGE_LEVEL_TITLE)).Url(Url.Action("List", "../HRCommon/ForeignLanguageLevel")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 71, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_FOREIGN_VISA_TYPE_TITLE)).Url(Url.Action("List", "../HRCommon/VisaType")).HtmlAttributes(new { @class = "icon_fileedit" });
                                // The two payroll period links point at the NewPayroll area but
                                // sit under definitions and carry module number 400.
                                child.HrAdd(400, 74, OperationType.View).Text(NLanguageResource.Translate(LangPayroll.PAYROLL_PERIODTEMPLATES_TITLE)).Url(Url.Action("ListPeriodTemplate", "../NewPayroll/PeriodTemplate")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 75, OperationType.View).Text(NLanguageResource.Translate(LangPayroll.PAYROLL_PERIOD_TITLE)).Url(Url.Action("ListPeriods", "../NewPayroll/Period")).HtmlAttributes(new { @class = "icon_fileedit" });
                            });
                            // The occupational subfolder holds a single link, the position profile
                            // template, entry 86.
                            item.Add().Text(NLanguageResource.Translate(LangEmployee.D_OCCUPATIONAL_TITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(child => {
                                child.HrAdd(400, 86, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.POSITION_PROFILE_TEMPLATE_TITLE)).Url(Url.Action("List", "../HRCommon/PositionProfileTemplate")).HtmlAttributes(new { @class = "icon_fileedit" });

                            });
                            // Education definitions need the education licence and, because this
                            // check is nested in the block above, the absence of the combined
                            // licence as well.
                            if (LicenseHelper.CheckEducationLicense())
                            {
                                item.Add().Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_EDUCATION_TITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(child =>
                                {
                                    // The category, exam category, material category and firm
                                    // links take entries 43, 44, 46 and 47. Entry 45 appears in
                                    // the others subfolder.
                                    child.HrAdd(400, 43, OperationType.View).Text(NLanguageResource.Translate(LangEducation.EDUCATION_TITLE_EDUCATIONCATEGORY)).Url(Url.Action("List", "../HRCommon/EducationCategory")).HtmlAttributes(new { @class = "icon_fileedit" });
                                    child.HrAdd(400, 44, OperationType.View).Text(NLanguageResource.Translate(LangEducation.EXAM_CATEGORY_TITLE)).Url(Url.Action("List", "../HRCommon/ExamCategory")).HtmlAttributes(new { @class = "icon_fileedit" });
                                    child.HrAdd(400, 46, OperationType.View).Text(NLanguageResource.Translate(LangEducation.EDUCATION_TITLE_MATERIALCATEGORY)).Url(Url.Action("List", "../HRCommon/MaterialCategory")).HtmlAttributes(new { @class = "icon_fileedit" });
                                    child.HrAdd(400, 47, OperationType.View).Text(NLanguageResource.Translate(LangEducation.EMPLOYEE_FIRM_TITLE)).Url(Url.Action("List", "../HRCommon/Firm")).HtmlAttributes(new { @class = "icon_fileedit" });
                                    // Entry 92 routes to the Education controller path, while the
                                    // other four use HRCommon.
                                    child.HrAdd(400, 92, OperationType.View).Text(NLanguageResource.Translate(LangEducation.EDUCATION_NONPARTICIPANT_REASON_TITLE)).Url(Url.Action("List", "../Education/EducationNonParticipantReason")).HtmlAttributes(new { @class = "icon_fileedit" });
                                });
                            }
                        }
                        // This reduced others subfolder is used under the combined licence and
                        // holds only entry 26, the same disability link as the full subfolder.
                        if (LicenseHelper.CheckSafetyAndHealthWithEmployeeLicense())
                        {
                            item.Add().Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_BASICPARAMETERS_OTHERS_TITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(child =>
                            {
                                // The text, URL and entry number match the disability link in the
                                // full others subfolder.
                                child.HrAdd(400, 26, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_DISABILITY_TITLE)).Url(Url.Action("List", "../HRCommon/Disability")).HtmlAttributes(new { @class = "icon_fileedit" });

                            });
                        }
                        // Safety definitions appear under either safety licence, like the
                        // top-level safety folder. They cover entries 48 to 52, 58, 81 to 83 and
                        // 93.
                        if (LicenseHelper.CheckSafetyHealthLicense() || LicenseHelper.CheckSafetyAndHealthWithEmployeeLicense())
                        {
                            item.Add().Text(NLanguageResource.Translate(LangSafetyAndHealth.M_SH)).HtmlAttributes(new { @class = "icon_folder" }).Items(child =>
                            {
                                // Entry 52 is listed before 51 and 83 before 82; display follows
                                // these lines.
                                child.HrAdd(400, 48, OperationType.View).Text(NLanguageResource.Translate(LangSafetyAndHealth.EXAMINATIONTYPE_TITLE)).Url(Url.Action("List", "../HRCommon/ExaminationType")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 49, OperationType.View).Text(NLanguageResource.Translate(LangSafetyAndHealth.WORK_ACCIDENT_TYPE_TITLE)).Url(Url.Action("List", "../HRCommon/WorkAccidentType")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 50, OperationType.View).Text(NLanguageResource.Translate(LangSafetyAndHealth.CONSTRAINT_TITLE)).Url(Url.Action("List", "../HRCommon/ConstraintType")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 52, OperationType.View).Text(NLanguageResource.Translate(LangSafetyAndHealth.DIAGNOSIS_TITLE)).Url(Url.Action("List", "../HRCommon/DiagnosisType")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 51, OperationType.View).Text(NLanguageResource.Translate(LangSafetyAndHealth.REFERRAL_TITLE)).Url(Url.Action("List", "../HRCommon/ReferralType")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 58, OperationType.View).Text(NLanguageResource.Translate(LangSafetyAndHealth.ROOTCAUSES_TITLE)).Url(Url.Action("List", "../HRCommon/RootCauses")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 81, OperationType.View).Text(NLanguageResource.Translate(LangSafetyAndHealth.ACCIDENT_DEGREETYPE_TITLE)).Url(Url.Action("List", "../HRCommon/AccidentDegreeType")).HtmlAttributes(new { @class = "icon_fileedit" });
                                // Injury type and organ definition go to the SafetyAndHealth
                                // controller path, while the earlier entries use HRCommon.
                                child.HrAdd(400, 83, OperationType.View).Text(NLanguageResource.Translate(LangSafetyAndHealth.INJURY_TYPE_TITLE)).Url(Url.Action("List", "../SafetyAndHealth/InjuryType")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 82, OperationType.View).Text(NLanguageResource.Translate(LangSafetyAndHealth.INJURY_DEFINITION_TITLE)).Url(Url.Action("List", "../SafetyAndHealth/OrganDefinition")).HtmlAttributes(new { @class = "icon_fileedit" });

                                // The doctor link's text is a fixed literal rather than a
                                // NLanguageResource.Translate result. It stays the same in every
                                // UI language, and the script derives this link's id from the
                                // literal.
                                child.HrAdd(400, 93, OperationType.View).Text("Doktor").Url(Url.Action("List", "../SafetyAndHealth/Doctor")).HtmlAttributes(new { @class = "icon_fileedit" });
                            });
                        }
                        // The debit subfolder needs the debit licence. It holds entries 60 to 63
                        // plus print entry 70.
                        if (LicenseHelper.CheckDebitManLicense())
                        {
                            item.Add().Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_DEBIT_TITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(child =>
                            {
                                child.HrAdd(400, 60, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_DEBIT_TITLE_FEATURES)).Url(Url.Action("ListDebitFeatures", "../HRCommon/DebitFeature")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 61, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_DEBIT_TITLE_MATERIALS)).Url(Url.Action("ListDebitMaterials", "../HRCommon/DebitMaterial")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 62, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_DEBIT_TITLE_TEMPLATES)).Url(Url.Action("ListDebitTemplates", "../HRCommon/DebitTemplate")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 63, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_DEBIT_TRACKING_TITLE)).Url(Url.Action("TrackMaterial", "../HRCommon/DebitMaterialTracking")).HtmlAttributes(new { @class = "icon_fileedit" });
                                // This print link passes Id = 2 to the shared Printing action.
                                child.HrAdd(400, 70, OperationType.View).Text(NLanguageResource.Translate(LangHRCommon.WORK_PRINT_DEBIT_TITLE)).Url(Url.Action("Print", "../HRMain/Printing",new { Id = 2})).HtmlAttributes(new { @class = "icon_fileedit" });
                            });
                        }
                        // The suggestion and complaint definitions, entries 64 to 66, sit under
                        // their own licence.
                        if (LicenseHelper.CheckSuggestionComplaintLicense())
                        {
                            item.Add().Text(NLanguageResource.Translate(LangHRCommon.SUGGESTIONANDCOMPLAINTS_MENUTITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(child =>

                            {
                                child.HrAdd(400, 64, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_SUGGESTIONANDCOMPLAINTS_COMPLAINT_TEXT)).Url(Url.Action("ListSuggestionSituations", "../HRCommon/SuggestionSituation")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 65, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_SUGGESTIONANDCOMPLAINTS_COMMITTEE_TEXT)).Url(Url.Action("ListSuggestionCommittees", "../HRCommon/SuggestionCommittee")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 66, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_SUGGESTIONANDCOMPLAINTS_CATEGORY_TEXT)).Url(Url.Action("ListSuggestionCategories", "../HRCommon/SuggestionCategory")).HtmlAttributes(new { @class = "icon_fileedit" });
                            });
                        }
                        // Recruitment definitions reuse the recruitment licence check of the
                        // top-level recruitment folder. They take entries 59, 68, 69, 73 and 90.
                        if (LicenseHelper.CheckRecruitLicense())
                        {
                            item.Add().Text(NLanguageResource.Translate(LangRecruit.M_RECRUITMENT)).HtmlAttributes(new { @class = "icon_folder" }).Items(child =>

                            {
                                child.HrAdd(400, 59, OperationType.View).Text(NLanguageResource.Translate(LangRecruit.M_ADVERTISEMENT_GROUP)).Url(Url.Action("List", "../HRCommon/AdvertisementGroup")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 68, OperationType.View).Text(NLanguageResource.Translate(LangRecruit.M_REQUISITION_REASON)).Url(Url.Action("List", "../HRCommon/PerRequestReason")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 69, OperationType.View).Text(NLanguageResource.Translate(LangRecruit.M_REQUISITION_TEMPLATE)).Url(Url.Action("List", "../HRCommon/PerRequestTemplate")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 73, OperationType.View).Text(NLanguageResource.Translate(LangRecruit.M_INTERVIEW_STATUS)).Url(Url.Action("List", "../HRCommon/InterviewStatus")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 90, OperationType.View).Text(NLanguageResource.Translate(LangRecruit.RECRUIT_PERREQUESTSTATUS_TABTITLE)).Url(Url.Action("List", "../HRCommon/PerRequestStatus")).HtmlAttributes(new { @class = "icon_fileedit" });
                            });
                        }
                        // This repeats the either-or licence test that guards the definitions
                        // folder itself. Links in this subfolder carry module number 404 instead
                        // of 400.
                        if (LicenseHelper.CheckEmployeeLicense() || LicenseHelper.CheckSafetyAndHealthWithEmployeeLicense())
                        {
                            item.Add().Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_SETTINGS_TITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(child =>
                            {
                                // User creation, login information and rights are entries 1, 2 and
                                // 5, all on the HRUser controller paths.
                                child.HrAdd(404, 1, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_SETTINGS_USER_TITLE)).Url(Url.Action("ListUserToCreate", "../HRUser/CreateUserForEmployee")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(404, 2, OperationType.View).Text(NLanguageResource.Translate(LangHRCommon.EMPLOYEE_SETTINGS_USERS_TITLE)).Url(Url.Action("UserInformation", "../HRUser/ChangeUserLoginInformation")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(404, 5, OperationType.View).Text(NLanguageResource.Translate(LangUser.USER_RIGHTS_CONDITION_TITLE)).Url(Url.Action("List", "../HRUser/Rights")).HtmlAttributes(new { @class = "icon_fileedit" });
                                // The authorization groups link, entry 4, is withheld under the
                                // combined licence, while entries 1, 2 and 5 remain.
                                if (!LicenseHelper.CheckSafetyAndHealthWithEmployeeLicense())
                                {
                                    child.HrAdd(404, 4, OperationType.View).Text(NLanguageResource.Translate(LangHRCommon.SETTINGS_MENUAUTHORIZATIONGROUPS_TITLE)).Url(Url.Action("ListAuthorizationGroups", "../HRUser/Authorization")).HtmlAttributes(new { @class = "icon_fileedit" });

                                }

                            });
                        }
                        // Approval definitions and process types need the employee licence itself.
                        // The combined licence alone does not add them.
                        if (LicenseHelper.CheckEmployeeLicense())
                        {
                            item.Add().Text(NLanguageResource.Translate(LangHRCommon.APPROVAL_TITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(child =>
                            {
                                // Both links route to HRMain controller paths, entries 76 and 77.
                                child.HrAdd(400, 76, OperationType.View).Text(NLanguageResource.Translate(LangHRCommon.APPROVAL_DEFINITION_TITLE)).Url(Url.Action("ListApprovalDefs", "../HRMain/ApprovalDefinition")).HtmlAttributes(new { @class = "icon_fileedit" });
                                child.HrAdd(400, 77, OperationType.View).Text(NLanguageResource.Translate(LangHRCommon.PROCESS_TITLE)).Url(Url.Action("ListProcessTypes", "../HRMain/ProcessType")).HtmlAttributes(new { @class = "icon_fileedit" });
                            });
                        }
                        // Payroll integration definitions need a Dorlevel configuration with
                        // payroll on and no combined safety licence.
                        if (HRWebConfiguration.IsDorlevel && HRWebConfiguration.IsPayrollOn && !LicenseHelper.CheckSafetyAndHealthWithEmployeeLicense())
                        {
                            item.Add().Text(NLanguageResource.Translate(LangPayroll.PAYROLL_TITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(child =>

                            {
                                // This is the only link in the payroll subfolder, entry 67.
                                child.HrAdd(400, 67, OperationType.View).Text(NLanguageResource.Translate(LangPayroll.PAYROLLINTEGRATION_TITLE)).Url(Url.Action("ListPayrollIntegrationDefs", "../HRMain/AdvancePayrollIntegration")).HtmlAttributes(new { @class = "icon_fileedit" });
                            });
                        }

                    });
                }

                if (LicenseHelper.CheckEmployeeLicense() || LicenseHelper.CheckSafetyAndHealthWithEmployeeLicense())
                {
                    // The settings folder opens under either licence. All its HrAdd links use
                    // module number 406, and its first link is added regardless of any other
                    // condition.
                    menu.Add().Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_SETTINGS_MAIN_TITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(item =>
                    {
                        // General settings is the only entry in the file passed
                        // OperationType.Update.
                        item.HrAdd(406, 1, OperationType.Update).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_SETTINGS_GENERAL_TITLE)).Url(Url.Action("SettingsTabMenu", "../HRMain/Settings")).HtmlAttributes(new { @class = "icon_fileedit" });
                        // Image upload, announcements and company documents, entries 2 to 4, are
                        // left out under the combined licence.
                        if (!LicenseHelper.CheckSafetyAndHealthWithEmployeeLicense())
                        {
                            item.HrAdd(406, 2, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_SETTINGS_IMAGEUPLOAD_TITLE)).Url(Url.Action("List", "../HRMain/ImageUpload")).HtmlAttributes(new { @class = "icon_fileedit" });
                            item.HrAdd(406, 3, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_ANNOUNCEMENT_TITLE)).Url(Url.Action("List", "../HRMain/Announcement")).HtmlAttributes(new { @class = "icon_fileedit" });
                            item.HrAdd(406, 4, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_COMPANY_DOCUMENT_TITLE)).Url(Url.Action("ListDocuments", "../HRMain/CompanyDocument")).HtmlAttributes(new { @class = "icon_fileedit" });
                        }
                        // The search list depends only on
                        // SearchEngineConfiguration.Settings.SearchIsEnabled, beyond the folder's
                        // own licence test.
                        if (SearchEngineConfiguration.Settings.SearchIsEnabled)
                        {
                            item.HrAdd(406, 8, OperationType.View).Text(NLanguageResource.Translate(LangHRCommon.SEARCH_TITLE)).Url(Url.Action("List", "../HRCommon/Search")).HtmlAttributes(new { @class = "icon_fileedit" });
                        }
                        // Mail templates, entry 5, are added whenever the folder exists.
                        item.HrAdd(406, 5, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_MAIL_TEMPLATE_TITLE)).Url(Url.Action("ListMailTemplate", "../HRMain/MailTemplate")).HtmlAttributes(new { @class = "icon_fileedit" });
                        // Custom print design needs payroll on, IsDorlevel and no combined
                        // licence. These are the same three conditions as the payroll subfolder in
                        // definitions, written in a different order.
                        if (HRWebConfiguration.IsPayrollOn && HRWebConfiguration.IsDorlevel && !LicenseHelper.CheckSafetyAndHealthWithEmployeeLicense())
                        {
                            item.HrAdd(406, 9, OperationType.View).Text(NLanguageResource.Translate(LangHRCommon.CUSTOM_PRINT_DESIGN_TITLE)).Url(Url.Action("Run", "../HRMain/CustomPrintDesign")).HtmlAttributes(new { @class = "icon_fileedit" });
                        }
                        // Reactivation is shown to administrators of IsLogo configurations, read
                        // from LogonDetail.Current. It uses plain Add, so no module and entry
                        // numbers are passed.
                        if (LogonDetail.Current.IsAdmin && HRWebConfiguration.IsLogo)
                        {
                            item.Add().Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_REACTIVE_LICENSE_TITLE)).Url(Url.Action("ReactiveLicense", "../HRMain/ReactiveLicense")).HtmlAttributes(new { @class = "icon_fileedit" });
                        }
                        // The firm calendar appears only when payroll is off, the reverse of the
                        // payroll-gated links around it.
                        if (!HRWebConfiguration.IsPayrollOn)
                        {
                            // Entry 12 is the highest settings entry number, though it is not the
                            // last settings link added.
                            item.HrAdd(406, 12, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_FIRM_CALENDAR_TITLE)).Url(Url.Action("List", "../HRCommon/FirmCalendar")).HtmlAttributes(new { @class = "icon_fileedit" });
                        }
                        // Absence conversion requires Dorlevel with payroll on, the first-run
                        // absence condition, and no combined safety licence.
                        if (HRWebConfiguration.IsDorlevel && HRWebConfiguration.IsPayrollOn && AbsenceConfigurationUtil.ShowFirstTimeRunAbsence() && !LicenseHelper.CheckSafetyAndHealthWithEmployeeLicense())
                        {
                            // This conversion link is passed entry 10, the same entry the recover
                            // link below uses.
                            item.HrAdd(406, 10, OperationType.View).Text(NLanguageResource.Translate(LangHRCommon.ABSENCE_CONVERTION_TITLE)).Url(Url.Action("AbsenceConvertion", "../HRMain/AbsenceConfiguration")).HtmlAttributes(new { @class = "icon_fileedit" });
                        }
                        // This link and the conversion link above are both passed entry 10 and can
                        // appear together when every condition holds; they differ in text and
                        // action. This one needs IKIZIN and ShowAbsenceFix and does not test the
                        // combined licence.
                        if (HRWebConfiguration.IsDorlevel && HRWebConfiguration.IsPayrollOn && SettingsHelper.Instance.IKIZIN && AbsenceConfigurationUtil.ShowAbsenceFix())
                        {
                            item.HrAdd(406, 10, OperationType.View).Text(NLanguageResource.Translate(LangHRCommon.ABSENCE_RECOVER_TITLE)).Url(Url.Action("AbsenceRecover", "../HRMain/AbsenceConfiguration")).HtmlAttributes(new { @class = "icon_fileedit" });
                        }
                        if (!LicenseHelper.CheckSafetyAndHealthWithEmployeeLicense())
                        {
                            // Photo optimisation, entry 11, is withheld under the combined
                            // licence.
                            item.HrAdd(406, 11, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_PHOTO_OPTIMIZATION_TITLE)).Url(Url.Action("Index", "../HRMain/PhotoOptimization")).HtmlAttributes(new { @class = "icon_fileedit" });
                        }
                        // The licence agreement is shown for Dorlevel configurations without a
                        // rights check.
                        if (HRWebConfiguration.IsDorlevel)
                        {
                            item.Add().Text(NLanguageResource.Translate(LangHRCommon.LICENSE_AGREEMENT_TITLE)).Url(Url.Action("LicenseAgreement", "../HRMain/LicenseAgreement")).HtmlAttributes(new { @class = "icon_fileedit" });
                        }
                        // This subfolder is added whenever the settings folder exists. Its two
                        // links are both passed 406 and 6 and differ only in text and action name
                        // on the same controller path.
                        item.Add().Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_AJM_TITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(child =>
                        {
                            // The task list and task settings are separate actions on one
                            // controller path.
                            child.HrAdd(406, 6, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_AJM_TASKLIST_TITLE)).Url(Url.Action("TaskList", "../HRMain/Ajm")).HtmlAttributes(new { @class = "icon_fileedit" });
                            child.HrAdd(406, 6, OperationType.View).Text(NLanguageResource.Translate(LangEmployee.EMPLOYEE_AJM_TASKSETTINGS_TITLE)).Url(Url.Action("AjmTaskSettings", "../HRMain/Ajm")).HtmlAttributes(new { @class = "icon_fileedit" });
                        });
                    });
                }

                // The employee licence and the NDF flag are checked before
                // NDFHelper.GetNDFProjects. && stops at the first false operand, so the project
                // list is fetched only when both pass, and an empty list leaves the folder out.
                if (LicenseHelper.CheckEmployeeLicense() && HRWebConfiguration.NDF
                    && NDFHelper.GetNDFProjects().Count > 0)
                {
                    // The folder text is a fixed literal and is not translated. Visible receives
                    // HRWebConfiguration.NDF, which the enclosing if has already required to be
                    // true.
                    menu.Add().Text("NDF")
                        .HtmlAttributes(new { @class = "icon_folder" })
                        .Visible(HRWebConfiguration.NDF)
                        .Items(item =>
                        {
                            // The single link is passed module 412, entry 1 and OperationType.Add,
                            // and reuses the fixed literal as its text.
                            item.HrAdd(412, 1, OperationType.Add).Text("NDF").Url(Url.Action("Index", "../NDF/Home"))
                            .HtmlAttributes(new { @class = "icon_fileedit" });
                        });
                }

                // Custom forms come from the session. The LFlow flag only decides whether the
                // session is read.
                if (HRWebConfiguration.LFlow)
                {
                    // Reads the object stored under the _lflowmenu session key. A missing key
                    // gives null, which the next test handles. A value of another type makes the
                    // explicit cast throw InvalidCastException, which stops the render.
                    LFlowUserMenuResultDTO lflowCustomMenu = (LFlowUserMenuResultDTO)HttpContext.Current.Session["_lflowmenu"];

                    // Null or an empty MenuList adds no folder. Entries are not inspected before
                    // the folder is created, so a list whose entries all lack InitialStorageId
                    // still produces a folder with no links.
                    if (lflowCustomMenu != null && lflowCustomMenu.MenuList.Count > 0)
                    {
                        // The folder text is a fixed literal and is not translated. The builder is
                        // held in a variable because links are attached to it inside the loop
                        // rather than in one Items lambda.
                        MenuItemBuilder builder = menu.Add().Text("Özel Formlar")
                            .HtmlAttributes(new { @class = "icon_folder" })
                            .Visible(HRWebConfiguration.LFlow);

                        // Loop order sets link order. Since C# 5 each foreach iteration has its
                        // own menuItem, so each lambda below reads its own entry's values.
                        foreach (LFlowUserMenuItemDTO menuItem in lflowCustomMenu.MenuList)
                        {
                            // Entries whose InitialStorageId is null are skipped. Text is not
                            // checked.
                            if (menuItem.InitialStorageId != null)
                            {
                                // Items is called once for each kept entry, each time with a
                                // lambda that adds one link.
                                builder.Items(item =>
                                   {
                                       // The entry's Text serves as the link text and is also
                                       // passed to Url.Action as formName, alongside
                                       // initialStorageId, as route values for the LFlow Index
                                       // action.
                                       item.Add().Text(menuItem.Text)
                                      .Url(Url.Action("Index", "../HRMain/LFlow", new { formName = menuItem.Text, initialStorageId = menuItem.InitialStorageId }))
                                       .HtmlAttributes(new { @class = "icon_fileedit" });

                                   });
                            }
                        }
                    }
                }

                // The payroll and advance folder is added whenever the employee licence passes.
                // Its contents depend on two SettingsHelper.Instance flags.
                if (LicenseHelper.CheckEmployeeLicense())
                {
                    menu.Add().Text(NLanguageResource.Translate(LangPayroll.PAYROLL_AND_ADVANCE_TITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(item =>
                    {
                        // With only OpenDebtUsing set, the inner subfolder is added with no links,
                        // because its links need OpenAdvanceUsing. With neither flag set, the
                        // outer folder is added with no children.
                        if (SettingsHelper.Instance.OpenDebtUsing || SettingsHelper.Instance.OpenAdvanceUsing)
                        {
                            item.Add().Text(NLanguageResource.Translate(LangPayroll.PAYROLL_AND_ADVANCE_TITLE)).HtmlAttributes(new { @class = "icon_folder" }).Items(child =>
                            {
                                if (SettingsHelper.Instance.OpenAdvanceUsing)
                                {
                                    // Module 414 uses entries 1 and 2, both View, and both route
                                    // to the NewPayroll area.
                                    child.HrAdd(414, 1, OperationType.View)
                                    .Text(NLanguageResource.Translate(LangPayroll.ADVANCE_REQUESTS))
                                    .Url(Url.Action("ListAdvanceRequests", "../NewPayroll/AdvanceRequest"))
                                    .HtmlAttributes(new { @class = "icon_fileedit" });

                                    // The in-process list follows the request list and needs the
                                    // same OpenAdvanceUsing setting.
                                    child.HrAdd(414, 2, OperationType.View)
                                    .Text(NLanguageResource.Translate(LangPayroll.ADVANCE_INPROCESS))
                                    .Url(Url.Action("ListAdvanceInProcess", "../NewPayroll/AdvanceOperation")).HtmlAttributes(new { @class = "icon_fileedit" });
                                }
                            });
                        }
                    });
                }

            }).Render();

            // Closes the menu with a clearing div and a script that gives menu nodes ids.
            // getEngText maps the listed Turkish letters to ASCII, removes any left, lowercases,
            // drops the first slash, turns the first space into an underscore and removes the
            // second space; later spaces stay. Example: 'Kişi Bilgi Formu' becomes
            // 'kisi_bilgiformu'. On DOM ready, icon_folder nodes get 'tab_' plus their first
            // span.t-link text and icon_fileedit nodes 'tabItem_' plus their first a.t-link text,
            // so ids change with the UI language.
            WriteLiteral(@"<div class=""clear"">
</div>
<script>
    String.prototype.getEngText = function () {
        var str = this;

        var charMap = {
            Ç: 'C',
            Ö: 'O',
            Ş: 'S',
            İ: 'I',
            I: 'i',
            Ü: 'U',
            Ğ: 'G',
            ç: 'c',
            ö: 'o',
            ş: 's',
            ı: 'i',
            ü: 'u',
            ğ: 'g'
        };
        var str_array = str.split('');

        for (var i = 0, len = str_array.length; i < len; i++) {
            str_array[i] = charMap[str_array[i]] || str_array[i];
        }

        str = str_array.join('');
        return str.replace(/[çöşüğı]/gi, """").toLowerCase().replace('/', '').replace(' ', '_').replace(' ', '');
    }

    $(function () {
        $('.t-menu .icon_folder').each(function () {
            var $tab = $(this);
            var tab_text = $tab.find('span.t-link').first().text().getEngText();
            $tab.attr('id', ""tab_"" + tab_text);
        });

        $('.t-menu .icon_fileedit').each(function () {
            var $tabItem = $(this);
            var tabItem_text = $tabItem.find('a.t-link').first().text().getEngText();
            $tabItem.attr('id', ""tabItem_"" + tabItem_text);
        });
    });
</script>");
        }
    }
}
