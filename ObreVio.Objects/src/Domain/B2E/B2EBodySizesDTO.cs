/*
 * Holds one employee's body measurements as text, each field with a length attribute and a display
 * key.
 */
using ObreVio.Objects.Attributes;
using ObreVio.Objects.Domain.Base;


namespace ObreVio.Objects.Domain.B2E
{
    public class B2EBodySizesDTO : IHRDTO
    {
        public int  EmployeeId { get; set; }
        /// <summary>
        /// Sizes are strings rather than numbers, so whatever unit or notation is entered is kept
        /// as written.
        /// </summary>
        [LCustomStringLength(50, 11)]
        [LDisplay("Height")]
        public string Height { get; set; }

        [LCustomStringLength(50, 11)]
        [LDisplay("PersonWeight")]
        public string Weight { get; set; }

        /// <summary>
        /// Pants and shirt sizes take a smaller first length argument (30) than the other fields
        /// (50).
        /// </summary>
        [LCustomStringLength(30, 11)]
        [LDisplay("PantsSize")]
        public string PantsSize { get; set; }

        [LCustomStringLength(30, 11)]
        [LDisplay("ShirtSize")]
        public string ShirtSize { get; set; }

        [LCustomStringLength(50, 11)]
        [LDisplay("HatSize")]
        public string HatSize { get; set; }

        [LCustomStringLength(50, 11)]
        [LDisplay("ShoeSize")]
        public string ShoeSize { get; set; }
    }
}
