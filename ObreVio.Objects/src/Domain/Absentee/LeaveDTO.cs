/*
 * Data object for one leave record that carries the requested period, the realised period, their
 * durations and approval states, with validation and display attributes on the fields a form
 * edits. The four DateTimeDisplay getters merge a date field with a separate time field and write
 * the result back into that date field, so reading them changes state. The two duration getters
 * return the first non-zero value among days, hours and minutes.
 */
using ObreVio.Objects;
using ObreVio.Objects.Domain.Employee;
using System;
using ObreVio.Objects.Enums;
using System.ComponentModel.DataAnnotations;
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Domain.Absentee
{
    public class LeaveDTO : IHRDTO
    {
        public int TypeId { get; set; }
        public int LeaveId { get; set; }
        public int EmployeeId { get; set; }
        public int EmployeeIdTemp { get; set; }
        public EmployeeLookUpDTO Employee { get; set; }
        public bool IsPlan { get; set; }

        /// <summary>
        /// Nullable so that Required can fail when no type is chosen; a plain int would always hold
        /// a value, 0 by default.
        /// </summary>
        [Required(ErrorMessage = "AbsenteeTypeIsRequired")]
        public int? AbsenceTypeId { get; set; }

        public int? AbsenceTypeIdTemp { get; set; }

        public AbsenceTypeDTO AbsenceType { get; set; }

        [LDisplay("AbsenteeBeginDate")]
        [Required(ErrorMessage = "AbsenteeBeginDateIsRequired")]
        public DateTime? BeginDate { get; set; }


        /// <summary>
        /// Reading this replaces BeginDate with its date part plus the time of day of
        /// RequestBeginTime: a BeginDate at midnight and a RequestBeginTime at 09:30 make BeginDate
        /// that day at 09:30. The old time is cut off with Date first, so reading again gives the
        /// same result; if either value is null, BeginDate is returned unchanged.
        /// </summary>
        public DateTime? RequestBeginDateTimeDisplay
        {
            get
            {
                if (BeginDate.HasValue)
                {
                    if (RequestBeginTime.HasValue)
                    {
                        BeginDate = BeginDate.Value.Date.AddTicks(RequestBeginTime.Value.TimeOfDay.Ticks);
                    }
                }
                return BeginDate;
            }
        }

        [LDisplay("BackToWorkDate")]
        [Required(ErrorMessage = "BackToWorkDateIsRequired")]
        public DateTime? BackToWorkDate { get; set; }

        /// <summary>
        /// Same merge as RequestBeginDateTimeDisplay, writing BackToWorkDate from the time of day
        /// of RequestEndTime.
        /// </summary>
        public DateTime? RequestBackToWorkDateTimeDisplay
        {
            get
            {
                if (BackToWorkDate.HasValue)
                {
                    if (RequestEndTime.HasValue)
                    {
                        BackToWorkDate = BackToWorkDate.Value.Date.AddTicks(RequestEndTime.Value.TimeOfDay.Ticks);
                    }
                }
                return BackToWorkDate;
            }
        }

        public DateTime? RequestBeginTime { get; set; }
        public DateTime? RequestEndTime { get; set; }

        public DateTime? RealBeginTime { get; set; }
        public DateTime? RealEndTime { get; set; }
        public DateTime? RealisationBeginDate { get; set; }
        /// <summary>
        /// Same merge for the realised start, taking the time of day of RealBeginTime and writing
        /// it back into RealisationBeginDate.
        /// </summary>
        public DateTime? RealisationBeginDateTimeDisplay
        {
            get
            {
                if (RealisationBeginDate.HasValue)
                {
                    if (RealBeginTime.HasValue)
                    {
                        RealisationBeginDate = RealisationBeginDate.Value.Date.AddTicks(RealBeginTime.Value.TimeOfDay.Ticks);
                    }
                }
                return RealisationBeginDate;
            }
        }
        public DateTime? RealisationBackToWorkDate { get; set; }
        /// <summary>
        /// Same merge for the realised return, taking RealEndTime and writing into
        /// RealisationBackToWorkDate.
        /// </summary>
        public DateTime? RealisationBackToWorkDateTimeDisplay
        {
            get
            {
                if (RealisationBackToWorkDate.HasValue)
                {
                    if (RealEndTime.HasValue)
                    {
                        RealisationBackToWorkDate = RealisationBackToWorkDate.Value.Date.AddTicks(RealEndTime.Value.TimeOfDay.Ticks);
                    }
                }
                return RealisationBackToWorkDate;
            }
        }

        /// <summary>
        /// Returns RealisationDays when it is neither null nor 0, else RealisationHours under the
        /// same test, else RealMinute as it stands: days 0 and hours 4 give 4. The number carries
        /// no unit, and it is null when the minutes are null and the other two are empty.
        /// </summary>
        public double? RealisationDurationDisplay
        {
            get
            {
                // This 0 is always overwritten by one of the branches below.
                double? dhmd = 0;

                if (RealisationDays != 0 && RealisationDays != null)
                {
                    dhmd = RealisationDays;
                }
                else if (RealisationHours != 0 && RealisationHours != null)
                {
                    dhmd = RealisationHours;
                }
                else
                {
                    dhmd = RealMinute;
                }

                return dhmd;
            }
        }

        /// <summary>
        /// Same choice over RequestedDays, RequestedHours and RequestedMinute: days 2.5 give 2.5,
        /// whatever the hours hold.
        /// </summary>
        public double? RequestDurationDisplay
        {
            get
            {
                double? dhmd = 0;

                if (RequestedDays != 0 && RequestedDays != null)
                {
                    dhmd = RequestedDays;
                }
                else if (RequestedHours != 0 && RequestedHours != null)
                {
                    dhmd = RequestedHours;
                }
                else
                {
                    dhmd = RequestedMinute;
                }

                return dhmd;
            }
        }

        [LStringLength(100)]
        public string AddressDuringLeave { get; set; }

        [LStringLength(30)]
        public string PhoneDuringLeave { get; set; }


        [LDisplay("AbsenceTypeName")]
        public string AbsenceTypeName { get; set; }

        [LDisplay("AbsenteeDuration")]
        public double? Duration { get; set; }

        public double? RequestedDays { get; set; }

        public double? RequestedHours { get; set; }
        public int? RequestedMinute { get; set; }
        public int? RealMinute { get; set; }

        public string RequestedDurationType { get; set; }

        public string RealisationDurationType { get; set; }

        public int? SubstituteEmployeeId { get; set; }

        /// <summary>
        /// Both lengths are 255, so the limit is the same whichever of the two values is read.
        /// </summary>
        [LDisplay("AbsenteeReason")]
        [LCustomStringLength(255, 255)]
        public string AbsenteeReason { get; set; }

        public int AbsenceTypeReasonId { get; set; }

        public int? ConsolidatedRecordId { get; set; }

        [LDisplay("RequestDate")]
        public DateTime? RequestDate { get; set; }

        public ConfirmationEnum RequestSupervisorConfirmation { get; set; }

        public AbsenteeStateEnum RealisationState { get; set; }

        public ConfirmationEnum RealisationSupervisorConfirmation { get; set; }

        public double? RealisationDays { get; set; }

        public double? RealisationHours { get; set; }

        public string RejectionReason { get; set; }
        public int? LLogicalRef { get; set; }
        public string RequestApprovalWithdrawReason { get; set; }
        public virtual YesNoEnum? IsPaid { get; set; }
        [LDisplay("Status")]
        public string StateDesc { get; set; }

        public LeaveStateEnum State { get; set; }

        public bool IsComeFromPlan { get; set; }
    }
}
