/*
 * Builds the welcome window. On Loaded, Init fills the title, banners, subtitle and checkbox label
 * from string resources and picks the product banner by IsLT. It then creates the content control
 * with this window as its owner and reads the "show at startup" checkbox from the LaunchNFW value
 * under the user's product registry key. On close, the checkbox state is written back to the same
 * value. The extension class at the end gives typed lookups on a ResourceDictionary, with the
 * string lookup never returning null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Microsoft.Win32;

using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.AutoCAD.WelcomeScreen
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Init runs on Loaded, not in the constructor, so the named XAML elements and window
        /// resources are already in place.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Init();
        }
        public MainWindow()
        {
            InitializeComponent();
        }
        private static readonly DependencyProperty BannerProductImagePathProperty = DependencyProperty.Register(
            "BannerProductImagePath", typeof(string), typeof(MainWindow));
        public string BannerProductImagePath
        {
            set { SetValue(BannerProductImagePathProperty, value); }
            get { return (String)GetValue(BannerProductImagePathProperty); }
        }

        private static readonly DependencyProperty BannerCompanyImagePathProperty = DependencyProperty.Register(
            "BannerCompanyImagePath", typeof(string), typeof(MainWindow));
        public string BannerCompanyImagePath
        {
            set { SetValue(BannerCompanyImagePathProperty, value); }
            get { return (String)GetValue(BannerCompanyImagePathProperty); }
        }

        private static readonly DependencyProperty MainWindowTitleProperty = DependencyProperty.Register(
           "MainWindowTitle", typeof(string), typeof(MainWindow));
        public string MainWindowTitle
        {
            set { SetValue(MainWindowTitleProperty, value); }
            get { return (String)GetValue(MainWindowTitleProperty); }
        }

        private static readonly DependencyProperty BannerSubTitleProperty = DependencyProperty.Register(
            "BannerSubTitle", typeof(string), typeof(MainWindow));
        public string BannerSubTitle
        {
            set { SetValue(BannerSubTitleProperty, value); }
            get { return (String)GetValue(BannerSubTitleProperty); }
        }

        private static readonly DependencyProperty CoreContentProperty = DependencyProperty.Register(
            "CoreContent", typeof(UIElement), typeof(MainWindow));
        public UIElement CoreContent
        {
            set { SetValue(CoreContentProperty, value); }
            get { return (UIElement)GetValue(CoreContentProperty); }
        }

        private static readonly DependencyProperty CheckBoxContentProperty = DependencyProperty.Register(
            "CheckBoxContent", typeof(string), typeof(MainWindow));
        public string CheckBoxContent
        {
            set { SetValue(CheckBoxContentProperty, value); }
            get { return (String)GetValue(CheckBoxContentProperty); }
        }

        /// <summary>
        /// Protected and virtual so a derived window can replace these steps; an override that
        /// skips the registry load leaves the checkbox at its XAML default.
        /// </summary>
        protected virtual void Init()
        {

            MainWindowTitle = this.Resources.GetStringResource("String_MainWindowTitle");

            if (this.IsLT)
            {
                BannerProductImagePath = @"/AcWelcomeScreen;component/Resources/Images/AutoCAD_LT.bmp";
            }
            else
            {
                BannerProductImagePath = @"/AcWelcomeScreen;component/Resources/Images/AutoCAD.bmp";
            }

            BannerCompanyImagePath = @"/AcWelcomeScreen;component/Resources/Images/Autodesk.bmp";

            // The subtitle goes straight into uiBannerSubTitle.Text; Init never sets the
            // BannerSubTitle dependency property.
            uiBannerSubTitle.Text = this.Resources.GetStringResource("String_BannerSubTitle");


            // Passes this window so the new content control can reach its owner.
            CoreContent = new ucContent(this);

            CheckBoxContent = this.Resources.GetStringResource("String_ShowAtStartup");

            // Runs last so the stored choice replaces whatever state the checkbox had from XAML.
            LoadStartupOptionFromRegistry();
        }

        protected override void OnClosed(EventArgs e)
        {
            // IsChecked is a nullable bool, so "== true" turns an indeterminate (null) state into
            // false, which is saved as 3.
            this.SaveStartupOptionToRegistry(chkShowAtStartup.IsChecked == true);

            base.OnClosed(e);
        }

        private void LoadStartupOptionFromRegistry()
        {
            string pdKey = HostApplicationServices.Current.UserRegistryProductRootKey;

            // Opened read-only. If the key is absent, OpenSubKey returns null, the GetValue call
            // throws, and the empty catch leaves the checkbox unchanged.
            Microsoft.Win32.RegistryKey loadKey = Autodesk.AutoCAD.Runtime.Registry.CurrentUser.OpenSubKey(pdKey, false);
            try
            {
                // Returns -1 when LaunchNFW is absent; the cast throws if the value is stored as
                // another type, such as a string, and that is also swallowed.
                int showAtStartup = (int)loadKey.GetValue("LaunchNFW", -1);
                // Only 3 unchecks the box: 3 gives false, while 1, -1 for a missing value, or any
                // other number gives true.
                chkShowAtStartup.IsChecked = showAtStartup != 3 ? true : false;
            }
            catch (System.Exception)
            {

            }
            finally
            {
                if (loadKey != null)
                {
                    loadKey.Close();
                    loadKey = null;
                }
            }


        }
        private void SaveStartupOptionToRegistry(bool bShowAtStartup)
        {
            //Save the startup value into registry
            string pdKey = HostApplicationServices.Current.UserRegistryProductRootKey;
            Microsoft.Win32.RegistryKey saveKey = Autodesk.AutoCAD.Runtime.Registry.CurrentUser.OpenSubKey(pdKey, true);
            try
            {
                // Writes 1 or 3 so the value round-trips through the load logic above: 3 reloads
                // as unchecked and 1 as checked.
                int showAtStartup = bShowAtStartup ? 1 : 3;
                // Any failure, such as a missing key or denied write access, is swallowed, so the
                // choice is silently not saved.
                saveKey.SetValue("LaunchNFW", showAtStartup, Microsoft.Win32.RegistryValueKind.DWord);
            }
            catch (System.Exception)
            {

            }
            finally
            {
                if (saveKey != null)
                {
                    saveKey.Close();
                    saveKey = null;
                }
            }
        }

        /// <summary>
        /// True only when the host program name equals "acadlt" exactly; any other name selects the
        /// full-product banner.
        /// </summary>
        public bool IsLT
        {
            get
            {
                return Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.Current.Program.Equals("acadlt");
            }
        }
    }

    /// <summary>
    /// Typed lookups on a ResourceDictionary, used by Init for its string resources.
    /// </summary>
    internal static class WelcomeScreenExtensionMethods
    {
        /// <summary>
        /// The ResourceDictionary indexer returns null for a missing key, so a missing key reaches
        /// callers as null rather than an exception.
        /// </summary>
        public static object GetResource(this ResourceDictionary dic, string strResName)
        {
            return dic[strResName];
        }
        /// <summary>
        /// A missing key, a non-string resource and an empty string all come back as string.Empty,
        /// so callers never receive null.
        /// </summary>
        public static string GetStringResource(this ResourceDictionary dic, string strResName)
        {
            string resString = GetResource(dic, strResName) as string;

            if (string.IsNullOrEmpty(resString))
                return string.Empty;
            else
                return resString;
        }
        /// <summary>
        /// The as-cast yields null when the key is missing or the resource is not an Image; the
        /// same holds for UIElement below.
        /// </summary>
        public static System.Windows.Controls.Image GetImageResource(this ResourceDictionary dic, string strResName)
        {
            return GetResource(dic, strResName) as System.Windows.Controls.Image;
        }
        public static UIElement GetUIElementResource(this ResourceDictionary dic, string strResName)
        {
            return GetResource(dic, strResName) as UIElement;
        }

    }
}
