/*
 * Holds a process-wide HasLogoIntegration flag, which stays false until a caller sets it.
 */
namespace HR.Validator
{
    public static class ValidatorSettings
    {
        public static bool HasLogoIntegration { get; set; }
    }
}
