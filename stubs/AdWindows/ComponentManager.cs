// Stand-in for the CAD host's ribbon and UI framework (README, "Stand-ins"): the component
// manager, through which plug-ins reach the host's ribbon.
namespace Autodesk.Windows
{
    /// <summary>The host's UI components.</summary>
    public static partial class ComponentManager
    {
        /// <summary>
        /// The host's ribbon; null until the host has created it (the host stand-in creates it
        /// when it starts, where WPF is available).
        /// </summary>
        public static RibbonControl Ribbon { get; internal set; }
    }
}
