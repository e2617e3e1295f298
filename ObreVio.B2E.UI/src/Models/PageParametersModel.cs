namespace ObreVio.B2E.UI.Models
{
    /// <summary>The pages an error result can be shown for.</summary>
    public class PageParametersModel
    {
        public enum SupportedPages
        {
            Employee
        }
    }
}
