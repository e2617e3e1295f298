namespace HR.Rest.Validator.Common
{
    /// <summary>
    /// The REST validators' name for 009's rules of one language entry (HR.Validator.Common).
    /// </summary>
    public class MultiLanguageDTOValidator : global::HR.Validator.Common.MultiLanguageDTOValidator
    {
    }
}
