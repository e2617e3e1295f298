using System.Windows.Forms;

namespace EReceteImzala
{
    /// <summary>The date filters' picker: a day, shown as a short date.</summary>
    public class CustomDateTimePicker : DateTimePicker
    {
        public CustomDateTimePicker()
        {
            Format = DateTimePickerFormat.Short;
        }
    }
}
