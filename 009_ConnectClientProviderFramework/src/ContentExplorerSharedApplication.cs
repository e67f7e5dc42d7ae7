namespace Connect.Client.ProviderFramework
{
    using System;
    using Connect.Client.ClientApplication;
    using Connect.Client.ProviderFramework.Currency.FrameworkInterfaces;

    /// <summary>
    /// Static entry point for providers. The static constructor creates the host and CIP wrappers
    /// once, before first use of the class.
    /// </summary>
    public static class ContentExplorerSharedApplication
    {
        static ContentExplorerSharedApplication()
        {
            HostApplication = new HostApplication();
            CIP = new CIPHelper();
        }

        /// <summary>
        /// Information about the shell and plugin framework.
        /// </summary>
        public static IHostApplication HostApplication { get; private set; }
       
        #region ICIP

        /// <summary>
        /// Interface for the successor system to CIP, designed to provide information to capabilities re user action.
        /// </summary>
        public static ICIPRecorder CIP { get; private set; }

        #endregion

        /// <summary>
        /// These forward to the host application instance, so exceptions and log entries are
        /// handled however the host handles them.
        /// </summary>
        public static void HandleException(Exception ex)
        {
            Connect.Client.ClientApplication.Application.Instance.HandleException(ex);
        }

        public static void LogMessage(string message)
        {
            Connect.Client.ClientApplication.Application.Instance.LogMessage(message);
        }

        public static void LogException(Exception ex, string message)
        {
            Connect.Client.ClientApplication.Application.Instance.LogException(ex, message);
        }


    }
}
