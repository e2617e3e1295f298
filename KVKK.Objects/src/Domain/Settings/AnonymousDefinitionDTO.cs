/*
 * Stored mask definition holding one mask value for each of text, numeric and date data.
 */
using KVKK.Objects.Enums;
using System;

namespace KVKK.Objects.Domain.Settings
{
    public class AnonymousDefinitionDTO : KVKKDTO
    {
        public Int32 Id { get; set; }
        public String TextMask { get; set; }
        public Int32 NumericMask { get; set; }
        public DateTime DateMask { get; set; }
    }
}
