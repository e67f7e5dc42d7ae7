using System.Windows.Threading;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ViewModel.HWTuner;
using Autodesk.AutoCAD.ApplicationServices.PreferencesWindow;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using Colors = System.Windows.Media.Colors;
using Autodesk.AutoCAD.Windows.Data;

namespace Autodesk.AutoCAD.ViewModel
{
    using CommandLine;

    /// <summary>
    /// Gathers Resources from AdWindows and corresponding dictionaries
    /// </summary>
    static class DataProvider
    {
        /// <summary>
        /// Lookup failures are swallowed and yield null, as does a resource of the wrong type, so
        /// callers must handle null.
        /// </summary>
        public static T GetData<T>(string key) where T : class
        {
            try
            {
                return Autodesk.AutoCAD.Windows.Module.RibbonResources[key] as T;
            }
            catch
            {
                return null;
            }
        }

        public static T GetResource<T>(string key) where T : class
        {
            try
            {
                return Autodesk.AutoCAD.Windows.Module.Resources[key] as T;
            }
            catch
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Gathers Resources from AdWindows and corresponding dictionaries
    /// </summary>
    class DataSource
    {
        /// <summary>
        /// Created once at type initialisation; every property reads live from its provider on each
        /// get, so nothing here is cached.
        /// </summary>
        private static readonly DataSource mInstance = new DataSource();

        /// <summary>
        /// The singleton instance
        /// </summary>
        public static DataSource Instance 
        { 
            get
            {
                return mInstance;
            }
        }

        /// <summary>
        /// Gets the point cloud items
        /// </summary>
        public object PointCloudItems
        {
            get
            {
                // Looked up by key on every access; a missing key gives null rather than an error.
                return DataProvider.GetData<object>("pointclouditems");
            }
        }

        /// <summary>
        /// Gets the Command Line View Model
        /// </summary>
        public ICommandLine CommandLine
        {
            get
            {
                return CommandLineViewModel.Instance;
            }
        }

        /// <summary>
        /// Gets the Drawings gallery
        /// </summary>
        public object DocumentGallery
        {
            get
            {
                return DataProvider.GetData<object>("drawingTabs");
            }
        }

        /// <summary>
        /// Gets the layouts gallery
        /// </summary>
        public object LayoutGallery
        {
            get
            {
                return DataProvider.GetData<object>("layoutTabs");
            }
        }

        /// <summary>
        /// Gets the Colors used by the AutoCAD UI
        /// </summary>
        public ILookup<ColorSetting> Colors
        {
            get
            {
                return Application.UIBindings.ColorSettings;
            }
        }

        /// <summary>
        /// Gets the HWTuner Options
        /// </summary>
        public HWTunerOptions HWTunerOptions
        {
            get
            {
                return HWTunerOptions.Instance;
            }
        }

        public ColorControl.ColorControlThemeDictionary ColorControlThemeDictionary
        {
            get
            {
                return DataProvider.GetResource<ColorControl.ColorControlThemeDictionary>("colorControlThemeDictionary");
            }
        }
    }
}
