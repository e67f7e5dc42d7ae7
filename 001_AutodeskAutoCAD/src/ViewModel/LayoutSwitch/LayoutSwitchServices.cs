/*
 * Keeps one lazily built layout-switch palette set and keeps layout tab visibility in step with
 * the LAYOUTTAB system variable. CreateLayoutPaletteSet builds and initializes the palette set on
 * its first successful call and returns that same instance afterwards. It returns null instead
 * while file and layout tabs are disabled by an environment variable or the new status bar is off,
 * and it does not remember that refusal. The static constructor subscribes to system variable
 * changes the first time the class is touched, and the handler sends each LAYOUTTAB change to
 * either the old-style layout tabs or the palette set, depending on STATUSBARSTATE.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Windows;
using System;

namespace Autodesk.AutoCAD.ViewModel.LayoutSwitch
{
    public static class LayoutSwitchServices
    {
        static LayoutSwitchServices()
        {
            // Runs once, on first use of the class, so only one handler is ever attached by this
            // class.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.SystemVariableChanged += AcadApplication_SystemVariableChanged;
        }

        public static LayoutSwitchPaletteSet LayoutPaletteSet
        {
            get { return mLayoutPaletteSet; }
            private set { mLayoutPaletteSet = value; }
        }

        public static LayoutSwitchPaletteSet CreateLayoutPaletteSet()
        {
            if (null == LayoutPaletteSet)
            {
                // A value of "yes" in any letter case stops creation; an unset or different value
                // lets it continue.
                var result = Environment.GetEnvironmentVariable("DISABLEFILETABSANDLAYOUTTABS");
                if (!string.IsNullOrEmpty(result) && result.Equals("yes", StringComparison.InvariantCultureIgnoreCase))
                    return null;

                // Only create this paletteSet if the statusbar is on in the New Status Bar experience.
                short statusbarState = (short)(Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("NEWSTATUSBARSTATE"));
                // Only exactly 1 counts as on; any other value returns null, and a later call
                // checks again.
                bool statusbarIsOn = (statusbarState == 1);
                if (!statusbarIsOn)
                    return null;
                
                // Create the palette
                LayoutPaletteSet = new LayoutSwitchPaletteSet();

                // Initialize its settings.
                LayoutPaletteSet.Initialize();
            }
            return LayoutPaletteSet;
        }

        private static void AcadApplication_SystemVariableChanged(object sender, SystemVariableChangedEventArgs e)
        {
            if (e.Changed && e.Name == "LAYOUTTAB")
            {
                bool layoutTabState = ((short)(Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("LAYOUTTAB")) == 1) ? true : false;
                // STATUSBARSTATE equal to 1 selects the palette set path, and any other value
                // takes the old-UI path, so statusBarState is true for the old UI.
                bool statusBarState = ((short)(Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("STATUSBARSTATE")) == 1) ? false : true;
                if (statusBarState) //Old UI
                {
                    Utils.ShowOldLayoutTab(layoutTabState);
                }
                else //new UI
                {
                    // Until CreateLayoutPaletteSet has succeeded there is no palette set, and the
                    // change is dropped.
                    if (LayoutPaletteSet != null)
                    {
                        LayoutPaletteSet.UpdateLayoutTabVisibility(layoutTabState);
                    }
                }
            }
        }

        private static LayoutSwitchPaletteSet mLayoutPaletteSet;
    }
}
