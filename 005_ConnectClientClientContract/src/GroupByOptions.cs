using System.ComponentModel;

namespace Connect.Client.ClientContract
{
    /// <summary>
    /// The grouping chosen in the view-options popup: the property grouped by and the order of the
    /// groups. Each change raises PropertyChanged with the property's name.
    /// </summary>
    public class GroupByOptions : INotifyPropertyChanged
    {
        /// <summary>The property name that stands for "no grouping".</summary>
        public const string NoneName = "bynone";

        private string m_byProperty;
        private bool m_ascending;
        private bool m_descending;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The name of the property grouped by; <see cref="NoneName"/> for none.</summary>
        public string ByProperty
        {
            get { return m_byProperty; }
            set
            {
                if (m_byProperty == value)
                    return;
                m_byProperty = value;
                Notify("ByProperty");
                Notify("None");
            }
        }

        /// <summary>True when nothing is grouped; setting it true sets ByProperty to "bynone".</summary>
        public bool None
        {
            get { return m_byProperty == NoneName; }
            set
            {
                if (value)
                    ByProperty = NoneName;
            }
        }

        public bool Ascending
        {
            get { return m_ascending; }
            set
            {
                if (m_ascending == value)
                    return;
                m_ascending = value;
                Notify("Ascending");
            }
        }

        public bool Descending
        {
            get { return m_descending; }
            set
            {
                if (m_descending == value)
                    return;
                m_descending = value;
                Notify("Descending");
            }
        }

        /// <summary>
        /// True when the sort description names the same property and the same order (ascending
        /// when Ascending is set, else descending).
        /// </summary>
        public bool IsEqualTo(SortDescription sortDescription)
        {
            ListSortDirection direction = Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending;
            return sortDescription.PropertyName == ByProperty && sortDescription.Direction == direction;
        }

        private void Notify(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
