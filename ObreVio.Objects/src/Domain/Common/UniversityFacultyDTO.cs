/*
 * Specialises the code-name base for university faculties. Name gets a 100-character limit and a
 * faculty-name display key.
 */
using System;
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Base;


namespace ObreVio.Objects.Domain.Common
{
    [Serializable]
    public class UniversityFacultyDTO : CodeNameDTO, IHRDTO
    {
        [LDisplay("Code")]
        public override int? Code { get; set; }

        [LStringLength(100)]
        [LDisplay("FacultyName")]
        public override string Name { get; set; }
    }
}
