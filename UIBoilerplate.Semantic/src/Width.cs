/*
 * Lists sixteen column widths by name plus Equal; the implicit values start at zero, so One is 0
 * and Sixteen is 15.
 */
namespace UIBoilerplate.Semantic
{
    public enum Width
    {
        One,
        Two,
        Three,
        Four,
        Five,
        Six,
        Seven,
        Eight,
        Nine,
        Ten,
        Eleven,
        Twelve,
        Thirteen,
        Fourteen,
        Fifteen,
        Sixteen,
        Equal
    }
}
