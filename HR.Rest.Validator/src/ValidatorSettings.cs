/*
 * Process-wide flag with a public getter and setter; it is false until assigned.
 */
namespace HR.Rest.Validator
{
    public static class ValidatorSettings
    {
        public static bool HasLogoIntegration { get; set; }
    }
}
