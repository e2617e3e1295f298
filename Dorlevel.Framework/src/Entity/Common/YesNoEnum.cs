namespace Dorlevel.Framework.Entity.Common
{
    /// <summary>Yes/no flags of the framework entities (the HR user's IsAdmin).</summary>
    public enum YesNoEnum
    {
        No = 0,
        Yes = 1
    }
}
