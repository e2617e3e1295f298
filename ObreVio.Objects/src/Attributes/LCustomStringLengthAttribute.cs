/*
 * Attribute that records two maximum string lengths for a field or property, read through
 * LengthForNetIKS and LengthForTigerHR; it stores them and checks nothing itself.
 */
using System;

namespace ObreVio.Objects.Attributes
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class LCustomStringLengthAttribute : Attribute, IValidationAttribute
    {
        public int LengthForNetIKS { get; private set; }

        public int LengthForTigerHR { get; private set; }

        public LCustomStringLengthAttribute(int maxLenghtForNetIKS, int maxLengthForTigerHR)
        {
            LengthForNetIKS = maxLenghtForNetIKS;
            LengthForTigerHR = maxLengthForTigerHR;
        }
    }
}
