/*
 * Serializable data carrier for a job position, linked to a grade and a unit by code only, with
 * its competences and translated names.
 */
using ObreVio.Objects.Domain.Common;
using System;
using System.Collections.Generic;

namespace ObreVio.Objects.Domain.Organization
{
    [Serializable]
    public class PositionDTO : IHRDTO
    {
        /// <summary>
        /// No object reference accompanies GradeCode or UnitCode, unlike the parent links on
        /// sections and units.
        /// </summary>
        public string GradeCode { get; set; }
        public string UnitCode { get; set; }
        public string Optional1 { get; set; }
        public string Optional2 { get; set; }
        public IList<MultiLanguageDTO> Languages { get; set; }
        /// <summary>
        /// Typed as object, so any key shape fits, and callers must cast it.
        /// </summary>
        public object Pk { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        [LDisplay("PositionDescription")]
        public string JobDescription { get; set; }

        public IList<PositionCompetenceDTO> PositionCompetence { get; set; }
    }
}
