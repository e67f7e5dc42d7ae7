/*
 * Builds the settings-sync entries of the InfoCenter sign-in drop-down and reacts to the sync
 * manager's sign-out event. Construction only subscribes to Idle. The first idle with a toolbar
 * present creates the menu items, hooks the drop-down and LoggedOut events, and unsubscribes. Each
 * time the drop-down opens while signed in with sync enabled, items are inserted at the top and
 * status items appended at the bottom according to SyncService flags, then every non-separator
 * item is enabled or disabled together. Clicks come back through Execute, except on the checkable
 * sync item, which acts through its property-changed event.
 */
using System;
using System.Windows.Input;
using Autodesk.Windows;
using Autodesk.Internal;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Internal.InfoCenter;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AutoCAD.Windows.Sync
{
    /// <summary>
    /// Manages the sync menu items in the InfoCenter toolbar login button,
    /// which include: Sync My AutoCAD Settings, Load Settings, Cloud Options,
    /// View Online AutoCAD Account, Sync Error and Sync Again
    /// </summary>
    class SyncManager : System.Windows.Input.ICommand
    {
        #region members

        /// <summary>
        /// All menu item fields stay null until CreateMenuItems runs on the first suitable idle
        /// event.
        /// </summary>
        private RibbonMenuItem       menuItemSyncMySetting;
        private RibbonMenuItem       menuItemLoadSetting;
        private RibbonMenuItem       menuItemCloudOptions;
        private RibbonMenuItem       menuItemViewOnlineAccount;
        private RibbonMenuItem       menuItemUploadingSettings;
        private RibbonMenuItem       menuItemDownloadingSettings;
        private RibbonMenuItem       menuItemSyncAgain;

        /// <summary>
        /// Created in the constructor and held for this object's lifetime.
        /// </summary>
        private SyncBalloonNotification mBalloonNotificationManager;
        #endregion

        #region constructor

        public SyncManager()
        {
            Application.Idle += Application_Idle;
            
            mBalloonNotificationManager = new SyncBalloonNotification();
        }

        private DataSyncManager m_syncManager = null;
        /// <summary>
        /// Lazily fetches the manager; a null result is not cached, so later accesses call
        /// GetManager again until it returns one.
        /// </summary>
        private DataSyncManager Manager
        {
            get
            {
                if ( null == m_syncManager )
                {
                    m_syncManager = DataSyncManager.GetManager();
                }
                return m_syncManager;
            }
        }
        void Application_Idle(object sender, EventArgs e)
        {
            // While the toolbar is missing, the handler stays subscribed and retries on every
            // later idle event.
            if (ComponentManager.InfoCenterToolBar == null)
            {
                 //the InfoCenterToolBar might not be created (TOW mode)
                return;
            }
            
            CreateMenuItems();
            RegisterListener();

            // Unsubscribing after setup keeps the items from being rebuilt and the listeners from
            // being attached twice.
            Application.Idle -= Application_Idle;
        }

        #endregion

        #region private methods
        
        private void CreateMenuItems()
        {
            //Sync My AutoCAD Settings
            menuItemSyncMySetting = new RibbonMenuItem();
            menuItemSyncMySetting.Text = ResxResource.GetString("Sync_MenuItem_SyncMySettings");
            // Checkable and without a command handler: toggling it is handled by
            // OnMenuItemPropertyChanged, which is hooked in UpdateMenuItemStates.
            menuItemSyncMySetting.IsCheckable = true;
            menuItemSyncMySetting.IsToolTipEnabled = false;

            //Load Settings
            menuItemLoadSetting = new RibbonMenuItem();
            menuItemLoadSetting.Text = ResxResource.GetString("Sync_MenuItem_LoadSettings");
            menuItemLoadSetting.CommandHandler = this;
            menuItemLoadSetting.IsToolTipEnabled = false;

            //Cloud Options
            menuItemCloudOptions = new RibbonMenuItem();
            menuItemCloudOptions.Text = ResxResource.GetString("Sync_MenuItem_CloudOptions");
            menuItemCloudOptions.CommandHandler = this;
            menuItemCloudOptions.IsToolTipEnabled = false;

            //View Online AutoCAD Account
            menuItemViewOnlineAccount = new RibbonMenuItem();
            menuItemViewOnlineAccount.Text = ResxResource.GetString("Sync_MenuItem_ViewOnlineAccount");
            menuItemViewOnlineAccount.CommandHandler = this;
            menuItemViewOnlineAccount.IsToolTipEnabled = false;

            //Sync Again
            menuItemSyncAgain = new RibbonMenuItem();
            menuItemSyncAgain.Text = ResxResource.GetString("Sync_MenuItem_SyncAgain");
            menuItemSyncAgain.CommandHandler = this;
            menuItemSyncAgain.IsToolTipEnabled = false;

            // Uploading Synced Settings
            menuItemUploadingSettings = new RibbonMenuItem();
            menuItemUploadingSettings.Text = ResxResource.GetString("Sync_MenuItem_UploadingSettings");
            menuItemUploadingSettings.IsToolTipEnabled = false;

            // Downloading Synced Settings
            menuItemDownloadingSettings = new RibbonMenuItem();
            menuItemDownloadingSettings.Text = ResxResource.GetString("Sync_MenuItem_DownloadingSettings");
            menuItemDownloadingSettings.IsToolTipEnabled = false;
        }

        #endregion

        #region public methods
        
        public void RegisterListener()
        {
            ComponentManager.InfoCenterToolBar.WebServicesLoginButton.DropDownOpened += WebServicesLoginButton_DropDownOpened;
            // LoggedOut is hooked only when a manager is available at registration time.
            if ( null != Manager )
            {
                Manager.LoggedOut += OnManagerLoggedOut;
            }
        }

        void OnManagerLoggedOut()
        {
            WebServicesLoginButton loginButton = ComponentManager.InfoCenterToolBar.WebServicesLoginButton;
            loginButton.StopAnimation(WebServicesAnimationType.Sync);
            // Without a backup there is nothing to restore or delete, so only the animation is
            // stopped.
            if ( !Manager.IsBackupAvailable )
            {
                return;
            }
            Autodesk.Windows.TaskDialog taskDialog = Autodesk.Windows.TaskDialog.CreateFromFile(AcadTaskDialogs.Source(), "AutoCAD.SignOut", null);
            if ( null != taskDialog )
            {
                taskDialog.CustomMainIcon = Utils.GetAcadResourceIcon("IDI_SYNC_WARNING");
                int nResult = taskDialog.Show(Application.MainWindow.Handle);
                
                // A dialog result of 1001 sets syncingLastSettings and deletes the backup; any
                // other result restores the previous settings. If the dialog cannot be loaded, the
                // backup is left untouched.
                bool syncingLastSettings = (nResult == 1001);
                if ( !syncingLastSettings ) 
                {
                    Manager.RestorePreviousSettings();
                } 
                else
                {
                     Manager.DeleteBackupSettings();
                }
            }
        }

        void WebServicesLoginButton_DropDownOpened(object sender, System.EventArgs e)
        {
            if ( null == Manager )
            {
                return;
            }

            WebServicesLoginButton loginButton = sender as WebServicesLoginButton;
            if ( null == loginButton )
            {
                return;
            }

            bool disableFeatures = false;
            // When signed out, nothing is inserted and disableFeatures stays false, so the loop
            // below enables every item.
            if (loginButton.IsLoggedIn)
            {
                if (Utils.IsCustSyncEnabled())
                {
                    UpdateMenuItemStates();
                    // itemIndex advances after each insert, so the top items keep this order ahead
                    // of existing entries. Example: sync on with settings ready and one open
                    // document inserts Load Settings, Cloud Options, View Online Account and a
                    // separator at indexes 0 to 3; if an upload is running, a separator and the
                    // uploading line are then appended at the end.
                    int itemIndex = 0;
                    if (SyncService.IsSettingsReady && SyncService.OnlineSettingsSync == 1)
                        loginButton.Items.Insert(itemIndex++, menuItemLoadSetting);
                    else
                        loginButton.Items.Insert(itemIndex++, menuItemSyncMySetting);

                    if (Application.DocumentManager.Count > 0)
                    {
                        loginButton.Items.Insert(itemIndex++, menuItemCloudOptions);
                    }
                    loginButton.Items.Insert(itemIndex++, menuItemViewOnlineAccount);

                    loginButton.Items.Insert(itemIndex++, new RibbonSeparator());
                    // The bottom status depends on IsOutOfSync: in step, separate lines for
                    // downloading and uploading (both may appear); out of step, only Sync Again.
                    if (SyncService.OnlineSettingsSync == 1)
                    {
                        if (!SyncService.IsOutOfSync)
                        {
                            if (SyncService.IsDownloading)
                            {
                                loginButton.Items.Add(new RibbonSeparator());
                                loginButton.Items.Add(menuItemDownloadingSettings);
                            }

                            if (SyncService.IsUploading)
                            {
                                loginButton.Items.Add(new RibbonSeparator());
                                loginButton.Items.Add(menuItemUploadingSettings);
                            }
                        }
                        else
                        {
                            loginButton.Items.Add(new RibbonSeparator());
                            loginButton.Items.Add(menuItemSyncAgain);
                        }
                    }
                }
                // With no active document, the loop below disables every non-separator entry in
                // the drop-down, not only those created here.
                if (Application.DocumentManager.MdiActiveDocument == null)
                {
                    disableFeatures = true;
                }
            }

            foreach (RibbonItem item in loginButton.Items)
            {
                if (!(item is RibbonSeparator))
                    item.IsEnabled = disableFeatures == false;
            }
        }

        // Update the states of our menu items before they show
        private void UpdateMenuItemStates()
        {
            if ( null != Manager )
            {
                // The handler is detached while IsChecked is set from the service state, so this
                // programmatic change does not call SyncMySettings; it is reattached afterwards.
                // Removing a handler that is not attached does nothing.
                menuItemSyncMySetting.PropertyChanged -= OnMenuItemPropertyChanged;

                menuItemSyncMySetting.IsChecked = SyncService.OnlineSettingsSync == 1;
                // The item shows the sync-error text only when sync is on and the service reports
                // being out of sync.
                if (SyncService.IsOutOfSync && SyncService.OnlineSettingsSync == 1)
                {
                    menuItemSyncMySetting.Text = ResxResource.GetString("Sync_MenuItem_SyncError");
                }
                else
                {
                    menuItemSyncMySetting.Text = ResxResource.GetString("Sync_MenuItem_SyncMySettings");
                }
                menuItemSyncMySetting.PropertyChanged += OnMenuItemPropertyChanged;
            }
        }

            // Item property changed handler for items which are checkable (used instead of
        // click so can manage enabled state for children)
        private void OnMenuItemPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only IsChecked changes matter; in this class only the sync item subscribes to this
            // handler, so any other sender falls to the debug assertion.
            if (e.PropertyName == RibbonCommandItem.IsCheckedPropertyName)
            {
                if (sender == menuItemSyncMySetting)
                {
                    SyncService.SyncMySettings();
                }
                else
                {
                    DebugUtil.Assert(false, "Invalid SSO DropDown item");
                }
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
            RibbonMenuItem mi = parameter as RibbonMenuItem;
            if (mi == null) return;

            // Items are matched by reference; a parameter that is not a RibbonMenuItem, or any
            // item not listed here, is ignored.
            if (menuItemLoadSetting == mi)
            {
                if (Manager != null)
                    Manager.LoadCustomSettings();
            }
            else if (menuItemCloudOptions == mi)
            {
                SyncService.SyncOptions();
            }
            else if (menuItemViewOnlineAccount == mi)
            {
                SyncService.ViewOnlineAccount();
            }
            else if (menuItemSyncAgain == mi)
            {
                SyncService.SyncNow();
                // Clearing IsOutOfSync right after SyncNow makes the next drop-down opening show
                // the normal status lines instead of Sync Again.
                SyncService.IsOutOfSync = false;
            }
        }
        #endregion
    }
}
