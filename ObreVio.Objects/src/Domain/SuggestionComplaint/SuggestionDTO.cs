/*
 * Holds one suggestion with its category, name, text, situation, an optional PrizePunishmentCode,
 * insert date and employee code. Name and Suggestion are required, and Name is limited to 100
 * characters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ObreVio.Objects.Domain.Common;
using ObreVio.Objects.Domain.Employee;
using ObreVio.Objects.Attributes;
using ObreVio.Resources;

namespace ObreVio.Objects.Domain.SuggestionComplaint
{
    public class SuggestionDTO : IHRDTO
    {
        public virtual int Code { get; set; }

#region New Fields
        public virtual SuggestionCategoryDTO Category { get; set; }
        public virtual int CategoryCode { get; set; }
        [Required]
        [LStringLength(100)]
        public virtual string Name { get; set; }
        [Required]
        public virtual string Suggestion { get; set; }
        /// <summary>
        /// Read-only alias that always returns Name and has no setter.
        /// </summary>
        public virtual string Description
        {
            get { return Name; }
        }

        public virtual SuggestionSituationDTO Situation { get; set; }
        /// <summary>
        /// This code is a string here, while the assignment and category types hold situation codes
        /// as ints.
        /// </summary>
        public virtual string SituationCode { get; set; }
        public virtual int? PrizePunishmentCode { get; set; }
        
        #endregion

        public virtual DateTime? InsertDate { get; set; }
        public virtual int EmployeeCode { get; set; }
    }
}
