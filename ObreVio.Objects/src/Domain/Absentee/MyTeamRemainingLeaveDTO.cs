/*
 * Serializable row for one person in a team leave table: code, image, description, position name,
 * a level, and four decimal day counts shown with two decimals, so 12.5 reads as 12.50.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ObreVio.Objects.Domain.Absentee
{
    [Serializable]
    public class MyTeamRemainingLeaveDTO : IHRDTO
    {
        public int Code { get; set; }

        public string Image { get; set; }
        public string Description { get; set; }
        public string PositionName { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal RemainingDays { get; set; }
        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal UsedDays { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal DeservedDays { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}")]
        public decimal AskedButNotUsedDays { get; set; }

        public int Level { get; set; }
    }
}
