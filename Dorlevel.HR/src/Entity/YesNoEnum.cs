namespace Dorlevel.HR.Entity
{
    /// <summary>Yes/no flags of the HR entities (032 names it in full as Dorlevel.HR.Entity.YesNoEnum).</summary>
    public enum YesNoEnum
    {
        No = 0,
        Yes = 1
    }
}
