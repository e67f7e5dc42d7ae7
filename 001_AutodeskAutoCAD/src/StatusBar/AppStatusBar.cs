/*
 * Extends the status bar model with a second pane list, AdditionalItems, owned like Panes and
 * included both in divider updates and in registry-driven visibility refreshes.
 */
using System.Collections.Generic;

namespace Autodesk.AutoCAD.StatusBar
{
    internal class AppStatusBar : StatusBar
    {
        internal AppStatusBar()
        {
            AdditionalItems = new PaneCollection(this);
        }

        public IList<Pane> AdditionalItems { get; private set; }

        internal override void UpdateDividers()
        {
            base.UpdateDividers();
            UpdateDividers(AdditionalItems);
        }

        internal void UpdatePanesVisibility()
        {
            foreach (Pane pane in Panes)
                pane.ReadFromRegistry();
            foreach (Pane pane in AdditionalItems)
                pane.ReadFromRegistry();
            // Dividers are recomputed only after every pane in both lists has reread its settings.
            UpdateDividers();
        }
    }
}
