/*
 * Plain strings for showing a position: a name, two supervisor names, and department, position and
 * grade as text rather than codes.
 */
using System;

namespace ObreVio.Objects.Domain.Organization
{
    [Serializable]
    public class PositionDetailDTO : IHRDTO
    {
        public string NameSurname { get; set; }
        public string SupervisorNameSurname { get; set; }
        public string SecSupervisorNameSurname { get; set; }
        public string Department { get; set; }
        public string Position { get; set; }
        public string Grade { get; set; }
    }
}
