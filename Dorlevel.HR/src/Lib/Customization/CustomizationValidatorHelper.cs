using System;

namespace Dorlevel.HR.Lib.Customization
{
    public static class CustomizationValidatorHelper
    {
        public static object IsRequired(string model) { throw new System.NotImplementedException(); }
    }
}
