/*
 * Lists six alignment choices: four sides, Center and Horizontal.
 */
namespace UIBoilerplate.Semantic
{
    public enum Align
    {
        Right,
        Left,
        Center,
        Top,
        Bottom,
        Horizontal
    }
}
