using System.Globalization;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>
    /// Starts the database runtime for a program that hosts it without the CAD host: its
    /// application services and the language of its messages.
    /// </summary>
    public static class RuntimeSystem
    {
        public static void Initialize(HostApplicationServices hostServices, int lcid)
        {
            HostApplicationServices.Current = hostServices;
            CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.GetCultureInfo(lcid);
        }

        public static void Terminate()
        {
            HostApplicationServices.WorkingDatabase = null;
            HostApplicationServices.Current = null;
        }
    }
}
