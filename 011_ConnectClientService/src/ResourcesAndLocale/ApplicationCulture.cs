using System.Globalization;

namespace Connect.Shared.ResourcesAndLocale
{
    /// <summary>
    /// The culture the client application shows its texts in.
    /// </summary>
    public static class ApplicationCulture
    {
        /// <summary>
        /// The name of the current thread's UI culture ("en-US"; empty for the invariant culture).
        /// </summary>
        public static string CurrentUICulture
        {
            get { return CultureInfo.CurrentUICulture.Name; }
        }
    }
}
