using System;
using System.Windows.Controls;

namespace Connect.Client.ContentServiceClient.Controls
{
    /// <summary>
    /// The provider's main control: the breadcrumbs of the search scope, the view of the results
    /// (ViewHost) and the page navigator. Its data context is the HomeViewModel.
    /// </summary>
    public partial class HomeControl : UserControl
    {
        private Action<Exception> m_errorHandler;

        public HomeControl(Action<Exception> errorHandler)
        {
            m_errorHandler = errorHandler;
            InitializeComponent();
        }

        /// <summary>Redraws the view of the results.</summary>
        public void Refresh()
        {
            try
            {
                ViewHost.InvalidateVisual();
            }
            catch (Exception ex)
            {
                if (m_errorHandler != null)
                    m_errorHandler(ex);
            }
        }
    }
}
