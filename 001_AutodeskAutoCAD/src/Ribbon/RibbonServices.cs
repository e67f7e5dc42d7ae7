using System;
using Autodesk.AutoCAD.Windows;

namespace Autodesk.AutoCAD.Ribbon
{
    /// <summary>The host's ribbon palette set.</summary>
    public static class RibbonServices
    {
        /// <summary>The palette set holding the ribbon; null until the host creates it.</summary>
        public static RibbonPaletteSet RibbonPaletteSet { get; private set; }

        /// <summary>Makes the ribbon palette set (once) and answers it.</summary>
        public static RibbonPaletteSet CreateRibbonPaletteSet()
        {
            if (RibbonPaletteSet == null)
            {
                RibbonPaletteSet = new RibbonPaletteSet();
            }
            return RibbonPaletteSet;
        }
    }

    /// <summary>The palette set that holds the host's ribbon.</summary>
    public class RibbonPaletteSet : PaletteSet
    {
        internal RibbonPaletteSet()
            : base("Ribbon", new Guid("4DCF1E2A-35B6-4E4C-9E4B-6D2C9B1F0A11"))
        {
        }

        /// <summary>
        /// While true, a modal window leaves the ribbon enabled (the status bar's context menus are
        /// shown as modal windows).
        /// </summary>
        public bool SuppressDisableRibbonInModal { get; set; }
    }
}
