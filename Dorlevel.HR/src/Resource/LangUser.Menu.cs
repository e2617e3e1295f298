namespace Dorlevel.HR.Resource
{
    /// <summary>Resource keys of the HR web menu (010's _MenuHR), looked up through NLanguageResource.Translate.</summary>
    public static partial class LangUser
    {
        public const string USER_RIGHTS_CONDITION_TITLE = "LangUser.USER_RIGHTS_CONDITION_TITLE";
    }
}
