/*
 * Identifies a bank by a string code and a name, each with a display key.
 */
using System;
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Domain.Common
{
    [Serializable]
    public class BankDTO : IHRDTO
    {
        [LDisplay("Code")]
        public string Code { get; set; }

        [LDisplay("Name")]
        public string Name { get; set; }
    }
}
