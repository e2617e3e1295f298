/*
 * A serializable reason code and name that belongs to one absence type.
 */
using System;

namespace ObreVio.Objects.Domain.Absentee
{
    [Serializable]
    public class AbsenceTypeReasonDTO : IHRDTO
    {
        public int AbsenceTypeReasonId { get; set; }
        public int AbsenceTypeId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
