// Stand-in for the CAD host's ribbon and UI framework (README, "Stand-ins"): the theme of palettes,
// and where a ribbon command comes from. Plain: each holds what it is given.
namespace Autodesk.Windows.Themes
{
    /// <summary>The theme of the host's palettes; the host sets it from its colour theme.</summary>
    public static class ThemeManager
    {
        public static PaletteSettings PaletteSettings { get; } = new PaletteSettings();
    }

    public class PaletteSettings
    {
        /// <summary>The theme in use; dark until the host says otherwise.</summary>
        public Theme CurrentTheme { get; internal set; } = Theme.Dark;
    }

    /// <summary>A palette theme: its name and whether it is dark.</summary>
    public class Theme
    {
        public static readonly Theme Dark = new Theme("Dark", true);
        public static readonly Theme Light = new Theme("Light", false);

        private Theme(string name, bool isDark)
        {
            Name = name;
            IsDark = isDark;
        }

        public string Name { get; }

        public bool IsDark { get; }
    }
}

namespace Autodesk.Internal.Windows
{
    /// <summary>Where a command sent from the UI comes from.</summary>
    public enum RibbonItemHost
    {
        Unknown = 0,
        Ribbon = 1,
        QuickAccessToolBar = 2,
        ApplicationMenu = 3,
        Palette = 4,
        StatusBar = 5,
    }
}
