/*
 * Shows a single properties window for the selected search hit. The window instance is held in a
 * static field, so every ShowProperties instance reuses the same open card. Closing the card
 * clears that field, and the next Execute creates a new card. Execute parents the card once, then
 * swaps its DataContext and Title to the view model's SelectedSearchHit and shows it.
 */
using System.Windows;


using Currency = Connect.Client.ContentServiceClient.Currencies;
using System.ComponentModel;

namespace Connect.Client.ContentServiceClient.Commands
{
    class ShowProperties : Connect.Client.ProviderFramework.Currency.Interfaces.IProviderCommand, Connect.Client.ClientFramework.Currency.Interfaces.IContentExplorerCommand, Connect.Client.ClientFramework.Currency.Interfaces.ICommandActionCategory
    {
        #region Fields

        private ViewModels.HomeViewModel m_HomeViewModel;
        /// <summary>
        /// Static and shared across all instances. It is null whenever no card is open.
        /// </summary>
        static Controls.PropertiesCard m_PropertiesCard;
        private string m_entityClass;

        #endregion

        #region Constructors

        public ShowProperties(ViewModels.HomeViewModel vm, string entityClass)
            : base()
        {
            m_HomeViewModel = vm;
            m_entityClass = entityClass;
        }

        #endregion

        #region IProviderCommand Members

        public bool IsExecuting
        {
            // True exactly while a card exists, meaning it was created and has not yet been
            // closed.
            get { return m_PropertiesCard is Controls.PropertiesCard; }
        }

        public bool CanExecute(object parameter)
        {
            var map = parameter as Currency.SearchHit;

            // Offered only for hits that have at least one property. This assumes the parameter is
            // a SearchHit.
            return map.PropertiesDictionary.Count > 0;
        }

        public void Execute(object parameter)
        {
            if (!(m_PropertiesCard is Controls.PropertiesCard))
            {
                m_PropertiesCard = new Controls.PropertiesCard();
                // Resetting to null on close means a closed window is never reused.
                m_PropertiesCard.Closed += (s, ea) => m_PropertiesCard = null;
            }
            
            // The owner is assigned only once per card, on first show.
            if (m_PropertiesCard.Owner == null)
                m_HomeViewModel.ParentWindow(m_PropertiesCard);

            // The content comes from SelectedSearchHit rather than the command parameter, so an
            // already open card is re-targeted to the current selection.
            m_PropertiesCard.DataContext = new ViewModels.PropertiesViewModel(m_HomeViewModel.SelectedSearchHit);
            m_PropertiesCard.Title = string.Format(Resources.Resources.PropertyTitle, m_HomeViewModel.SelectedSearchHit.Name);

            m_PropertiesCard.Show();
        }

        #endregion

        #region IProviderCommandInfo Members

        public string DisplayName
        {
            get
            { return Resources.Resources.PropertiesFileMenuItem; }
        }

        public string EntityClass
        {
            get
            {
                return m_entityClass;
            }
        }

        public string EntitySubClass
        {
            get
            {
                return string.Empty;
            }
        }

        #endregion

        #region ICommandActionCategory

        public string ActionCategory
        {
            get
            {
                return "Properties";
            }
        }

        #endregion

    }
}
