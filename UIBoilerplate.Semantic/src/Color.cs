/*
 * Lists thirteen named colors, Red through Black, with implicit values counting from zero.
 */
namespace UIBoilerplate.Semantic
{
    public enum Color
    {
        Red,
        Orange,
        Yellow,
        Olive,
        Green,
        Teal,
        Blue,
        Violet,
        Purple,
        Pink,
        Brown,
        Grey,
        Black
    }
}
