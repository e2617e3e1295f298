namespace UIBoilerplate.Extensions
{
    /// <summary>
    /// Holds the UIBoilerplate.Extensions namespace that 019's TableExtensions imports; nothing in it is
    /// called, so it declares no members.
    /// </summary>
    public static class ExtensionsNamespace
    {
    }
}
