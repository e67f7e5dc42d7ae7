/*
 * Adds a learn-more item to the sign-in drop-down of the InfoCenter toolbar, shown only while the
 * user is signed out. The constructor builds the item, makes this object its command handler and
 * hooks the drop-down's open event. Execute opens a fixed web address when that item is clicked.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.Interop;
using System.Windows.Input;
using Autodesk.Windows;
using System.Diagnostics;

namespace Autodesk.AutoCAD.Windows.Sync
{
    class AboutAutodeskCloudMenuItem: ICommand 
    {
        #region members
        private RibbonMenuItem      menuItemAboutAutodeskCloud;
        #endregion

        #region constructor
        public AboutAutodeskCloudMenuItem()
        {
            menuItemAboutAutodeskCloud = new RibbonMenuItem();
            menuItemAboutAutodeskCloud.Text = ResxResource.GetString("Sync_MenuItem_LearnMore");
            menuItemAboutAutodeskCloud.CommandHandler = this;
            menuItemAboutAutodeskCloud.IsToolTipEnabled = false;

            // ComponentManager.InfoCenterToolBar must already exist when this object is
            // constructed, since its login button is dereferenced here.
            ComponentManager.InfoCenterToolBar.WebServicesLoginButton.DropDownOpened += WebServicesLoginButton_DropDownOpened;
        }
        #endregion

        #region event handler

        private void WebServicesLoginButton_DropDownOpened(object sender, System.EventArgs e)
        {
            var loginButton = sender as Autodesk.Internal.InfoCenter.WebServicesLoginButton;
            if ( null == loginButton )
            {
                return;
            }
            // A separator and the item are appended to the end of the list on each opening while
            // signed out.
            if (!loginButton.IsLoggedIn)
            {
                loginButton.Items.Add(new RibbonSeparator());
                loginButton.Items.Add(menuItemAboutAutodeskCloud);
            }
        }
        #endregion

        #region ICommand implementation
        public event EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter)
        {
            return true;
        }

        private void RaiseCanExecuteChangedEvent()
        {
            if (CanExecuteChanged != null)
            {
                CanExecuteChanged(this, EventArgs.Empty);
            }
        }

        public void Execute(object parameter)
        {
            RibbonMenuItem menuItem = parameter as RibbonMenuItem;
            if ( null == menuItem )
            {
                return;
            }

            // Items are matched by reference, so only this object's own item starts the process.
            if (menuItemAboutAutodeskCloud == menuItem)
            {
                Process.Start("http://cloud-service.example");
            }
        }
        #endregion
    }
}
