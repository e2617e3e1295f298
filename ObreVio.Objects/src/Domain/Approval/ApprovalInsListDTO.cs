/*
 * One row of an approval list, giving ids for the master record, step, employee and process
 * object, the names shown, the process type, and a text creation date. LDisplay attributes set the
 * labels shown for these fields.
 */
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.Approval
{
    public class ApprovalInsListDTO : IHRDTO
    {
        public int AppInsMasterId { get; set; }
        public int AppInsStepId { get; set; }
        public int EmployeeId { get; set; }
        public int EntityId { get; set; }
        [LDisplay("NameSurname")]
        public string EmpNameSurname { get; set; }
        public int ProcessTypeId { get; set; }
        public string ProcessTypeCode { get; set; }
        [LDisplay("ProcessTypeName")]
        public string ProcessTypeName { get; set; }
        /// <summary>
        /// This shares the ProcessTypeName label with ProcessTypeName, so both show under the same
        /// heading.
        /// </summary>
        [LDisplay("ProcessTypeName")]
        public string ProcessTypeDesc { get; set; }
        public int ProcessObjectId { get; set; }
        public int ProcessEmployeeId { get; set; }
        public string Image { get; set; }
        [LDisplay("NameSurname")]
        public string ProcessEmpNameSurname { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// This is labelled "Description", although it is a separate field from Description above.
        /// </summary>
        [LDisplay("Description")]
        public string Information { get; set; }
        /// <summary>
        /// The creation date is held as text here, while ApprovalInsStepsDTO holds it both as a
        /// DateTime and as a string.
        /// </summary>
        public string StepCreationDate { get; set; }
        public Dictionary<int, int> GridActions { get; set; }
        public int? Selected { get; }
    }
}
