using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using Connect.Client.ContentServiceClient.Resources;
using Connect.Client.ContentServiceClient.Windows;
using Connect.Client.Utilities;

namespace Connect.Client.ContentServiceClient.Controls
{
    /// <summary>
    /// Control used to display error message details and provides the options of
    /// diagnosing issues.
    /// </summary>
    public partial class AdminAddFailureDetailControl
    {
        /// <summary>
        /// Function indicating if diagnose options is available
        /// </summary>
        /// <returns>true if diagnose options available; false otherwise</returns>
        private static bool IsNdfSupported()
        {
            // The diagnose entry points are only tried when the OS major version is 6 or higher.
            // Below that, SetData hides the button and Diagnose returns at once.
            return Environment.OSVersion.Version.Major >= 6;
        }

        /// <summary>
        /// DnsName makes Diagnose create a DNS incident. Any other value creates a web incident
        /// with the source name used as the URL.
        /// </summary>
        public enum SourceTypeEnum
        {
            DnsName = 0,
            WebUrl = 1
        }

        public AdminAddFailureDetailControl()
        {
            InitializeComponent();
        }

        public AdminAddFailureDetailControl(
            Exception ex,
            string sourceName,
            SourceTypeEnum type,
            bool displayDiagnoseButton)
        {
            InitializeComponent();
            SetData(ex, sourceName, type, displayDiagnoseButton);
        }
       
        #region External Function Declarations
        [DllImport("ndfapi.dll")]
        public static extern int NdfExecuteDiagnosis(nint NdfHandle, nint hwnd);

        [DllImport("ndfapi.dll", CharSet = CharSet.Unicode)]
        public static extern int NdfCreateDNSIncident(string hostname, int querytype, ref nint handle);

        [DllImport("ndfapi.dll", CharSet = CharSet.Unicode)]
        public static extern int NdfCreateWebIncident(string url, ref nint handle);

        [DllImport("ndfapi.dll")]
        public static extern int NdfCloseIncident(nint handle);
        #endregion External Function Declarations

        public void SetData(
            Exception ex, 
            string sourceName, 
            SourceTypeEnum type,
            bool displayDiagnoseButton)
        {
            Exception = ex;
            SourceName = sourceName;
            SourceType = type;

            // The button shows only when both the OS check and the caller allow it. Hidden, rather
            // than Collapsed, keeps its space in the layout.
            bool hideDiagnoseButton = !IsNdfSupported() || !displayDiagnoseButton;
            if (hideDiagnoseButton)
            {
                DiagnoseButton.Visibility = Visibility.Hidden;
            }
            else
            {
                DiagnoseButton.Visibility = Visibility.Visible;
            }
        }

        #region Public Members
        public Exception Exception { get; private set; }
        public string SourceName { get; private set; }
        public SourceTypeEnum SourceType { get; private set; }

        /// <summary>
        /// When "details" is clicked, there are cases where this window is a child window
        /// of another window (such as another dialog) and needs to be closed.
        /// In this scenario, the dialog should be closed and this window should be reparented
        /// to that parent window.
        /// This is usually the browser window if this control is present in a browser.
        /// </summary>
        public Window CloseCurrentAndReparentOnDetailsClick { get; set; }

        /// <summary>
        /// When "Diagnose" is clicked, there are cases where this window is a child window
        /// of another window (such as another dialog) and needs to be closed.
        /// In this scenario, the dialog should be closed and this window should be reparented
        /// to that parent window.
        /// This is usually the browser window if this control is present in a browser.
        /// </summary>
        public Window CloseCurrentAndReparentOnDiagnoseClick { get; set; }

        /// <summary>
        /// Shows the message of every exception in the chain, outermost first, with a blank line
        /// between them. For example, "Outer" wrapping "Inner" gives "Outer", a blank line, then
        /// "Inner". A null exception shows nothing at all.
        /// </summary>
        public static void ShowDetails(Window parentWindow, Exception ex)
        {
            if (ex != null)
            {
                string exMsg = string.Empty;
                for (Exception effectiveEx = ex;
                     effectiveEx != null;
                     effectiveEx = effectiveEx.InnerException)
                {
                    if (exMsg.Length > 0)
                        exMsg += Environment.NewLine + Environment.NewLine;

                    exMsg += effectiveEx.Message;
                }

                // Reached only when every message in the chain is empty.
                if (exMsg == string.Empty)
                {
                    exMsg = global::Connect.Client.ContentServiceClient.Resources.Resources.ZeroErrors;
                }

                MessageBoxCustom cmb = new MessageBoxCustom(
                    parentWindow,
                    global::Connect.Client.ContentServiceClient.Resources.Resources.ErrorDetails,
                    exMsg,
                    MessageBoxCustom.ImageTypeEnum.Info,
                    null,
                    null);

                cmb.ShowDialog();
            }
        }

        /// <summary>
        /// Any exception in here is caught and dropped, so a failed diagnosis never reaches the
        /// caller.
        /// </summary>
        public static void Diagnose(
            Window parentWindow,
            string sourceName, 
            SourceTypeEnum sourceType)
        {
            if (!IsNdfSupported()) return;
            try
            {
                HwndSource hwndSource = PresentationSource.FromVisual(parentWindow) as HwndSource;
                // The diagnosis UI is attached to this window handle. It must belong to a window
                // that is still open.
                nint windowHandle = hwndSource.Handle;

                nint windowsHandle = 0;
                int createResult = -1;
                if (sourceType == SourceTypeEnum.DnsName)
                {
                    const int typeAAAA = 0;
                    createResult = NdfCreateDNSIncident(sourceName, typeAAAA, ref windowsHandle);
                }
                else
                {
                    createResult = NdfCreateWebIncident(sourceName, ref windowsHandle);
                }

                // The incident handle is only used and closed when creation returned 0.
                if (createResult == 0)
                {
                    NdfExecuteDiagnosis(windowsHandle, windowHandle);
                    NdfCloseIncident(windowsHandle);
                }
            }
            catch 
            {
            }
        }
        #endregion Public Members

        #region Private Function
        private void DetailsLink_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // When a reparent window is set, the current window is closed first. The details
                // dialog is then owned by a window that stays open.
                Window parentWindow = Window.GetWindow(this);
                Window reparentWindow = parentWindow;
                if (CloseCurrentAndReparentOnDetailsClick != null)
                {
                    reparentWindow = CloseCurrentAndReparentOnDetailsClick;
                    parentWindow.Close();
                }
                ShowDetails(reparentWindow, Exception);
            }
            catch (Exception ex)
            {
                AppHelper.GlobalExceptionHandler(ex);
            }
        }
        private void DiagnoseButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same close-then-reparent order as for Details, so the diagnosis is attached to a
                // window that is still open.
                Window parentWindow = Window.GetWindow(this);
                Window reparentWindow = parentWindow;
                if (CloseCurrentAndReparentOnDiagnoseClick != null)
                {
                    reparentWindow = CloseCurrentAndReparentOnDiagnoseClick;
                    parentWindow.Close();
                }
                Diagnose(
                    reparentWindow, 
                    SourceName, 
                    SourceType);
            }
            catch (Exception ex)
            {
                AppHelper.GlobalExceptionHandler(ex);
            }
        }
        #endregion Private Function
    }
}
