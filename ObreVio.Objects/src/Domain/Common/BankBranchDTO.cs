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
        // A branch is keyed by its bank and its own code together: records with the same two are one branch
        // (the HR API stores it under this composite key).
        public override bool Equals(object obj) => obj is BankBranchDTO other && other.Code == Code && other.BankCode == BankCode;
        public override int GetHashCode() => ((BankCode ?? string.Empty) + "|" + (Code ?? string.Empty)).GetHashCode();

        [LDisplay("Code")]
        public string Code { get; set; }

        [LDisplay("Name")]
        public string Name { get; set; }

        public string BankCode { get; set; }

        public BankDTO Bank { get; set; }
    }
}
