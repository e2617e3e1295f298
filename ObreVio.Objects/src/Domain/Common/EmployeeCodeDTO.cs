/*
 * Holds a string code and a name, plus an optional yes/no AsGeneral flag that stays null until
 * set.
 */
using System;
using ObreVio.Objects.Enums;

namespace ObreVio.Objects.Domain.Common
{
    [Serializable]
    public class EmployeeCodeDTO : IHRDTO
    {
        public virtual string Code { get; set; }

        public virtual string Name { get; set; }

        public YesNoEnum? AsGeneral { get; set; }
    }
}
