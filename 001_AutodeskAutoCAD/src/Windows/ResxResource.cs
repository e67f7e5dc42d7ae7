using System.Resources;

namespace Autodesk.AutoCAD.Windows
{
    /// <summary>The UI layer's strings (ResxResource.resx).</summary>
    public static class ResxResource
    {
        private static ResourceManager mResourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (mResourceManager == null)
                {
                    mResourceManager = new ResourceManager("Autodesk.AutoCAD.Windows.ResxResource", typeof(ResxResource).Assembly);
                }
                return mResourceManager;
            }
        }

        /// <summary>The string of that name in the current UI culture; the name itself when there is none.</summary>
        public static string GetString(string name)
        {
            return ResourceManager.GetString(name) ?? name;
        }

        /// <summary>The tooltip of a file tab's close button.</summary>
        public static string DocSwitch_CloseTabTip
        {
            get { return GetString("DocSwitch_CloseTabTip"); }
        }

        /// <summary>The tooltip of a file tab's pin button.</summary>
        public static string DocSwitch_PinTabToolTip
        {
            get { return GetString("DocSwitch_PinTabToolTip"); }
        }
    }
}
