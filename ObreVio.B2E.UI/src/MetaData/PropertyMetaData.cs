/*
 * A metadata bag for one property. HRMetaDataCache fills DisplayName, MaxLength, Required and
 * RequiredErrorMessage; the other members keep their defaults there.
 */
using System.ComponentModel.DataAnnotations;

namespace ObreVio.B2E.UI.MetaData
{
    public class PropertyMetaData
    {
        public bool Required { get; set; }
        public string RequiredErrorMessage { get; set; }
        public int? MaxLength { get; set; }
        public int? MinLength { get; set; }
        public int? FixedLength { get; set; }
        public DataType? DataType { get; set; }
        public bool Visible { get; set; }
        public bool SkipValidation { get; set; }
        public string DisplayName { get; set; }
    }
}
