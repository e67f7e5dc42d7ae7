// Stand-in for the CAD host's ribbon and UI framework (README, "Stand-ins"): the ribbon, its tabs
// and panels. Plain: each holds what it is given.
using System.Collections.ObjectModel;

namespace Autodesk.Windows
{
    /// <summary>The ribbon: its tabs, left to right.</summary>
    public class RibbonControl
    {
        public RibbonTabCollection Tabs { get; } = new RibbonTabCollection();
    }

    public class RibbonTabCollection : Collection<RibbonTab>
    {
    }

    /// <summary>A tab of the ribbon: its title, id and panels.</summary>
    public class RibbonTab
    {
        public string Title { get; set; }

        public string Id { get; set; }

        /// <summary>The panels, left to right in the order they were added.</summary>
        public RibbonPanelCollection Panels { get; } = new RibbonPanelCollection();

        /// <summary>True for the selected tab.</summary>
        public bool IsActive { get; set; }
    }

    public class RibbonPanelCollection : Collection<RibbonPanel>
    {
    }

    /// <summary>A panel of a tab; what it shows is its source.</summary>
    public class RibbonPanel
    {
        public RibbonPanelSource Source { get; set; }
    }

    /// <summary>The content of a panel: its title and items.</summary>
    public class RibbonPanelSource
    {
        public string Title { get; set; }

        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
    }
}
