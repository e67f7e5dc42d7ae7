using System.Windows;

namespace Autodesk.AutoCAD.Windows
{
    /// <summary>
    /// The UI layer's shared resources by key: the data of the ribbon and palettes (the file and
    /// layout tabs, the point clouds, the extended properties) and the other resources.
    /// </summary>
    internal static class Module
    {
        private static ResourceDictionary mRibbonResources;
        private static ResourceDictionary mResources;

        public static ResourceDictionary RibbonResources
        {
            get
            {
                if (mRibbonResources == null)
                {
                    mRibbonResources = new ResourceDictionary();
                    mRibbonResources["drawingTabs"] = new Autodesk.AutoCAD.ViewModel.DocumentSwitch.FileTabsData();
                    mRibbonResources["layoutTabs"] = new Autodesk.AutoCAD.ViewModel.LayoutSwitch.LayoutTabsData();
                }
                return mRibbonResources;
            }
        }

        public static ResourceDictionary Resources
        {
            get { return mResources ?? (mResources = new ResourceDictionary()); }
        }
    }
}
