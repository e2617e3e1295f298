// Stand-in for MahApps.Metro (not served here): the Metro window base, a plain WPF window.
using System.Windows;

namespace MahApps.Metro.Controls
{
    public class MetroWindow : Window
    {
    }
}

namespace MahApps.Metro
{
    /// <summary>The theme names (MahApps.Metro's root namespace, which the wizard imports).</summary>
    public enum Theme
    {
        Light,
        Dark
    }
}
