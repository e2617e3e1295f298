using System;
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.General
{
    /// <summary>A recruitment (personnel request) template, valid from BeginDate to EndDate (open when empty).</summary>
    public class PerRequestTemplateDTO : IHRDTO
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
