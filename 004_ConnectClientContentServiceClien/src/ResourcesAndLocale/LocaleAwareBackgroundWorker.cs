using System.ComponentModel;
using System.Globalization;
using System.Threading;

namespace Connect.Shared.ResourcesAndLocale
{
    /// <summary>
    /// Background worker whose work runs in the cultures of the thread that started it, so texts
    /// made in the background are in the user's language.
    /// </summary>
    public class LocaleAwareBackgroundWorker : BackgroundWorker
    {
        private CultureInfo m_culture;
        private CultureInfo m_uiCulture;

        public new void RunWorkerAsync(object argument)
        {
            m_culture = Thread.CurrentThread.CurrentCulture;
            m_uiCulture = Thread.CurrentThread.CurrentUICulture;
            base.RunWorkerAsync(argument);
        }

        public new void RunWorkerAsync()
        {
            RunWorkerAsync(null);
        }

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = m_culture;
            Thread.CurrentThread.CurrentUICulture = m_uiCulture;
            base.OnDoWork(e);
        }
    }
}
