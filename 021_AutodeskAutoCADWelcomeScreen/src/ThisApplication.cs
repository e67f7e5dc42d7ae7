/*
 * The extension class has empty Initialize and Terminate methods, so loading and unloading do no
 * setup or cleanup. Command.ShowWelcomeScreen creates a new MainWindow on every call and shows it
 * modeless.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Acrx=Autodesk.AutoCAD.Runtime;
using Ap=Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.AutoCAD.WelcomeScreen
{
    public class ThisApplication : IExtensionApplication
    {
        #region IExtensionApplication Members

        void IExtensionApplication.Initialize()
        {
        }

        void IExtensionApplication.Terminate()
        {
        }

        #endregion
    }
    public class Command
    {
        public static void ShowWelcomeScreen()
        {
            System.Windows.Window wnd = new MainWindow();
            // Showing the window modeless keeps the host application usable while the welcome
            // screen is open.
            Ap.Core.Application.ShowModelessWindow(wnd);
        }
    }
}
