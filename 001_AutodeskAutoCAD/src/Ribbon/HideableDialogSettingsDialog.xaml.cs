/*
 * Shows the hidden-messages settings window and keeps the unexpected-close message in step between
 * a per-user registry value and the shared TaskDialog hideable-settings dictionary. Construction
 * copies the registry state into the dictionary. OK saves the settings control and then, if the
 * message was turned back on, writes that to the registry. Localized title and category strings
 * come from the nested resource helper.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Autodesk.Windows;
using Autodesk.Internal;
using Autodesk.Internal.Windows;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.AutoCAD.Ribbon
{
    using Microsoft.Win32;
    /// <summary>
    /// The Hideable message settings dialog
    /// </summary>
    public partial class HideableDialogSettingsDialog : System.Windows.Window
    {
        public HideableDialogSettingsDialog()
        {
            InitializeComponent();
            // DefaultApplication is set only when both the control and the current host services
            // exist; the entry added below copies it as its Application.
            if(mHideableDialogSettingsControl != null && HostApplicationServices.Current != null)
            {
                mHideableDialogSettingsControl.DefaultApplication = HostApplicationServices.Current.Product;
            }
          
            // resolve CIP log registry key, default is On
            RegistryKey mcKeyRegistry = Registry.CurrentUser;
            // CreateSubKey opens the key under the current-user hive, creating it when absent, so
            // the read below always has a key to work on.
            RegistryKey mcKeySetting = mcKeyRegistry.CreateSubKey(mCipRegistryPath);
            int customSettingValue;
            object cipKeySetting = mcKeySetting.GetValue(mCipRegistryKey);
            // Example: a missing value or one like "abc" fails this test and 1 is written; "0"
            // adds or updates the dictionary entry with result 1; any other integer, such as 1,
            // removes the entry.
            if (cipKeySetting == null || !Int32.TryParse(cipKeySetting.ToString(), out customSettingValue))
            {
                mcKeySetting.SetValue(mCipRegistryKey, 1);
            }
            else
            {
                //resolve CIP log dictionary entry
                if (customSettingValue == 0)
                {
                    //default is "1", NoDetail.
                    if (! TaskDialog.HideableDialogSettingsDictionary.ContainsKey(mCipUeId))
                    {
                        // mCipDlgName and mCipCategory are field initializers, so they already
                        // hold their resource strings when the constructor body reaches here.
                        HideableDialogSettings mHideableDialogSettings = new HideableDialogSettings();
                        mHideableDialogSettings.Id = mCipUeId;
                        mHideableDialogSettings.Title = mCipDlgName;
                        mHideableDialogSettings.Category = mCipCategory;
                        mHideableDialogSettings.Application = mHideableDialogSettingsControl.DefaultApplication;
                        TaskDialog.HideableDialogSettingsDictionary.Add(mHideableDialogSettings);
                    }
                    // The result is set even when the entry already existed, so an earlier result
                    // is overwritten with 1.
                    TaskDialog.HideableDialogSettingsDictionary.SetResult(mCipUeId, 1);
                }
                else
                {
                    // nonzero result means we want it displayed, delete the entry
                    TaskDialog.HideableDialogSettingsDictionary.Remove(mCipUeId);
                }
            }
            mcKeySetting.Close();
        }

        private void OnCancel(object sender, RoutedEventArgs e)
        {
        }

        private void OnOK(object sender, RoutedEventArgs e)
        {
            // The control is saved and the window closed before the unexpected-close entry is
            // checked; the check below runs after Close returns.
            mHideableDialogSettingsControl.Save();
            DialogResult = true;
            Close();

            // A result of 0 turns the message back on: the registry value becomes 1, which the
            // next constructor run treats as a request to remove the entry.
            if (TaskDialog.HideableDialogSettingsDictionary.GetResult(mCipUeId)==0)
            {
                RegistryKey mcKeyRegistry = Registry.CurrentUser;
                RegistryKey mcKeySetting = mcKeyRegistry.CreateSubKey(mCipRegistryPath);
                // set the custom setting registry.
                mcKeySetting.SetValue(mCipRegistryKey, 1);
                TaskDialog.HideableDialogSettingsDictionary.Remove(mCipUeId);
                mcKeySetting.Close();
            }
        }

        private void OnHelp(object sender, RoutedEventArgs e)
        {
            Autodesk.AutoCAD.ApplicationServices.Application.InvokeHelp(null, "HiddenMessagesSettingsDialogbox"); 
        }

        public static class HideableNonTaskDialogStrings
        {
            // preferably we do not rely on the TaskDialogStrings class since the dialog should display id even if TaskDialog is missing
            private static System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("Autodesk.AutoCAD.Windows.TaskDialog.HideableNonTaskDialogStrings", typeof(HideableNonTaskDialogStrings).Assembly);
            /// <summary>
            /// Exceptions from the lookup are swallowed and returned as an empty string, so the
            /// field initializers that call this are not stopped by a resource error.
            /// </summary>
            public static string GetString(string strID)
            {
                try
                {
                    return resourceManager.GetString(strID);
                }
                catch (System.Exception)
                {
                    return string.Empty;
                }
            }
            /// <summary>
            /// Same pattern as GetString, but a failed lookup yields null rather than an empty
            /// string.
            /// </summary>
            public static object GetObject(string strID)
            {
                try
                {
                    return resourceManager.GetObject(strID);
                }
                catch (System.Exception)
                {   // apparently the returntype on non existing recource agrs is Object (not string), return null)
                    return null;
                }
            }
        }
        private string mCipDlgName = HideableNonTaskDialogStrings.GetString("CIP_UnexpectedClose_Title");
        private const string mCipUeId = "CIP.UnexpectedClose";
        private const string mCipRegistryPath = "Software\\Autodesk\\MC3";
        private const string mCipRegistryKey = "DisplayUnexpectedCloseDialog";
        private const string mHWOffRegistryKey = "DisableHWOffDialogs";
        private string mCipCategory = HideableNonTaskDialogStrings.GetString("CIP_Category");
    }
}
