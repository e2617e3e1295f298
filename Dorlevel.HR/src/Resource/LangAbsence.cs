/*
 * Adds two more blocks of keys to the partial LangAbsence class, three short keys and the leave
 * rules' message keys, each valued LangAbsence followed by a dot and the constant name.
 */
namespace Dorlevel.HR.Resource
{
    public static partial class LangAbsence
    {
        /// <summary>
        /// All parts of a partial class form one type, so each constant name may appear only once
        /// across this file and LangAbsence.Menu.cs, or the build fails.
        /// </summary>
        public const string FullHour = "LangAbsence.FullHour";
        public const string PartialHour = "LangAbsence.PartialHour";
        public const string Day = "LangAbsence.Day";
    }
}

namespace Dorlevel.HR.Resource
{
    // The leave rules' messages.
    public static partial class LangAbsence
    {
        /// <summary>
        /// Keys here are plain strings; keeping each value equal to its qualified constant name
        /// lets a maintainer find the constant from a key seen at run time.
        /// </summary>
        public const string EmployeeNotFound = "LangAbsence.EmployeeNotFound";
        public const string AbsenceTypeNotFound = "LangAbsence.AbsenceTypeNotFound";
        public const string BackToWorkDateBeforeBeginDate = "LangAbsence.BackToWorkDateBeforeBeginDate";
        public const string ReasonRequired = "LangAbsence.ReasonRequired";
        public const string OverlappingLeave = "LangAbsence.OverlappingLeave";
        public const string MaxUsageExceeded = "LangAbsence.MaxUsageExceeded";
        public const string PlanEndBeforeBegin = "LangAbsence.PlanEndBeforeBegin";
        public const string OverlappingPlan = "LangAbsence.OverlappingPlan";
        public const string LeaveNotFound = "LangAbsence.LeaveNotFound";
        public const string LeaveStateDoesNotAllow = "LangAbsence.LeaveStateDoesNotAllow";
        public const string UsedLeaveCannotBeDeleted = "LangAbsence.UsedLeaveCannotBeDeleted";
        public const string UnknownOperation = "LangAbsence.UnknownOperation";
        public const string AbsenceForm = "LangAbsence.AbsenceForm";
        public const string DocumentEmpty = "LangAbsence.DocumentEmpty";
        public const string FormContentTypeNotSupported = "LangAbsence.FormContentTypeNotSupported";
    }
}
