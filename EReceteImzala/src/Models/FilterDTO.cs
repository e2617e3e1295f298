/*
 * Plain filter values with no behaviour; both dates are nullable, so either bound can be left
 * unset.
 */
using System;

namespace EReceteImzala.Models
{
    public class FilterDTO
    {
        public DateTime? BeginDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string Status { get; set; }
        public string Result { get; set; }
    }
}
