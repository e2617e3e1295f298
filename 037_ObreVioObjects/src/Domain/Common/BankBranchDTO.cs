using System;
using ObreVio.Objects.Attributes;

namespace ObreVio.Objects.Domain.Common
{
    /// <summary>
    /// This key pairs a branch code with its bank code, so the branch code alone is not enough to
    /// identify a branch.
    /// </summary>
    [Serializable]
    public class BankBranchKey
    {
        [LDisplay("Code")]
        public string Code { get; set; }
        public string BankCode { get; set; }    
    }
    [Serializable]
    public class BankBranchDTO : IHRDTO
    {
        [LDisplay("Code")]
        public string Code { get; set; }

        [LDisplay("Name")]
        public string Name { get; set; }

        public string BankCode { get; set; }

        public BankDTO Bank { get; set; }
    }
}
