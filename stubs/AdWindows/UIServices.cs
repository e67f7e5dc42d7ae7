// Stand-in for the CAD host's ribbon and UI framework (README, "Stand-ins"): the info center's
// toolbar and its sign-in button, the theme of palettes, and where a ribbon command comes from.
// Plain: each holds what it is given.
using System;

namespace Autodesk.Windows
{
    public static partial class ComponentManager
    {
        /// <summary>The info center's toolbar; null until the host has created it.</summary>
        public static Autodesk.Internal.InfoCenter.InfoCenterToolBar InfoCenterToolBar { get; internal set; }
    }
}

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

namespace Autodesk.Internal.InfoCenter
{
    /// <summary>The info center's toolbar.</summary>
    public class InfoCenterToolBar
    {
        public WebServicesLoginButton WebServicesLoginButton { get; } = new WebServicesLoginButton();
    }

    /// <summary>The animations of the sign-in button.</summary>
    public enum WebServicesAnimationType
    {
        None = 0,
        Sync = 1,
    }

    /// <summary>The sign-in button: whether the user is signed in, and its drop-down of items.</summary>
    public class WebServicesLoginButton
    {
        public bool IsLoggedIn { get; set; }

        /// <summary>The items of the drop-down; handlers of DropDownOpened add theirs.</summary>
        public Autodesk.Windows.RibbonItemCollection Items { get; } = new Autodesk.Windows.RibbonItemCollection();

        /// <summary>The animation playing, None when none.</summary>
        public WebServicesAnimationType Animation { get; private set; }

        public event EventHandler DropDownOpened;

        /// <summary>Opens the drop-down: raises DropDownOpened.</summary>
        public void OpenDropDown() => DropDownOpened?.Invoke(this, EventArgs.Empty);

        public void StartAnimation(WebServicesAnimationType animation) => Animation = animation;

        /// <summary>Stops the animation if it is the one playing.</summary>
        public void StopAnimation(WebServicesAnimationType animation)
        {
            if (Animation == animation)
                Animation = WebServicesAnimationType.None;
        }
    }
}
