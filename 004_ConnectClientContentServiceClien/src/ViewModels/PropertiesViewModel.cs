/*
 * Adapts a SearchHit for UI binding by turning its filtered properties into a list of Property
 * rows. Properties excluded in configuration are skipped. Each row records whether its id is one
 * of the hit's basic-search properties and falls into a group: a shared system group or the hit's
 * entity type name. Update reads the hit's view model, so a null hit makes construction throw.
 * Calling Update again after the hit changes rebuilds the rows. A separate case-insensitive string
 * bag holds configuration settings.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Connect.Client.ContentServiceClient.Currencies;
using Connect.Client.ContentServiceClient.Configuration;
using Connect.Client.ContentServiceClient.Resources;
using System.Linq;

namespace Connect.Client.ContentServiceClient.ViewModels
{
    class PropertiesViewModel
    {
        /// <summary>
        /// Unique per instance and never changes.
        /// </summary>
        private Guid m_id = Guid.NewGuid();
        public Guid Id
        {
            get { return m_id; }
        }

        #region Configuration settings (EXTERNAL to this class)
        Dictionary<string, string> m_cfgSettings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// A null or empty key returns false and leaves value empty. A missing key returns false
        /// and leaves value null.
        /// </summary>
        public bool GetCfgSetting(string key, out string value)
        {
            value = string.Empty;

            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            return m_cfgSettings.TryGetValue(key, out value);
        }

        /// <summary>
        /// A null or empty key is ignored, and a null value is stored as an empty string.
        /// </summary>
        public void SetCfgSetting(string key, string value)
        {
            if (string.IsNullOrEmpty(key))
            {
                return;
            }

            string temp = string.IsNullOrEmpty(value) ? string.Empty : value;
            if (m_cfgSettings.ContainsKey(key))
            {
                m_cfgSettings[key] = temp;
            }
            else
            {
                m_cfgSettings.Add(key, temp);
            }
        }
        #endregion

        string [] basicSearchProps;

        /// <summary>
        /// Enumerable.Contains uses the default, case-sensitive string comparison, which is why the
        /// id is lowered first. A null id throws.
        /// </summary>
        private bool IsPropertyUsedForBasicSearch(string propMonikerAndProviderID)
        {
            // Its assumed that property IDs are added in LOWER CASE in this.basicSearchProps[] collection
            propMonikerAndProviderID = propMonikerAndProviderID.ToLower();

            if (this.basicSearchProps != null && this.basicSearchProps.Contains(propMonikerAndProviderID))
            {
                return true;
            }

            return false;
        }

        #region Properties

        /// <summary>
        /// In BasicSearchForm this will NEVER be NULL
        /// In AdvancedSearchForm this WILL be NULL except when user selects a SearchHit and applies to MainForm (in which case it will be the values from original SH used to populate AdvSeach form)
        /// </summary>
        public SearchHit SearchHit
        {
            get;
            set;
        }

        public PropertiesViewModel(SearchHit sh)
        {
            this.SearchHit = sh;
            this.Update();
        }
        #endregion

        /// <summary>
        /// The list is replaced rather than cleared, so a list already handed out through
        /// Properties keeps its old rows.
        /// </summary>
        public List<Property> props = new List<Property>();

        public void Update()
        {
            this.basicSearchProps = this.SearchHit.ViewModel.BasicSearchProperties;

            // Rows come from FilteredProperties in order, minus any id found in the configured
            // exclusions.
            this.props = new List<Property>();
            foreach (var p in this.SearchHit.FilteredProperties)
            {
                if (!ContentServiceConfig.Instance.ExcludedProperties.ContainsKey(p.Id))
                {
                    this.props.Add(new Property(p, this.IsPropertyUsedForBasicSearch(p.Id), this.SearchHit.EntityTypeName));
                }
            }
        }

        public void ClearProperties()
        {
            this.props = new List<Property>();
        }

        #region Binding

        public ImageSource ThumbnailImageSource
        {
            get
            {
                return this.SearchHit.ThumbnailImageSource;
            }
        }

        public ImageSource TooltipImageSource
        {
            get
            {
                return this.SearchHit.TooltipImageSource;
            }
        }

        public List<Property> Properties
        {
            get { return this.props; }
        }

        public List<string> TooltipProperties
        {
            get
            {
                return this.SearchHit.TooltipProperties;
            }
        }

        /// <summary>
        /// Property of a SearchHit to be used in UI
        /// </summary>
        internal class Property
        {
            public Property(SearchHit.Property prop, bool isbasicSearch, string entityTypeName)
            {
                Name              = prop.Name;
                Value             = prop.Value;
                IsPartOfBasicSearch     = isbasicSearch;
                IsSystem          = prop.IsSystem;
                Id              = prop.Id;

                // System properties share one resource-named group. All others are grouped under
                // the hit's entity type name.
                GroupName       = this.IsSystem ? Resources.Resources.PropertiesSytemGroupName : entityTypeName;
            }

            public String Name
            {
                get;
                private set;
            }

            public Object Value
            {
                get;
                private set;
            }

            public bool ValueExists
            {
                // Returns false for null and for any value whose string form is empty.
                get { return this.Value != null && this.Value.ToString().Length > 0; }
            }

            public bool IsPartOfBasicSearch
            {
                get;
                private set;
            }

            public bool IsSystem
            {
                get;
                private set;
            }
            
            public bool IsSystemGroup
            {
                get
                {
                    return this.IsSystem;
                }
            }
            
            public String GroupName
            {
                get;
                private set;
            }
            
            public String Id
            {
                get;
                private set;
            }

            /// <summary>
            /// Equality depends on Id alone, compared ignoring case. Name, value and group are not
            /// considered.
            /// </summary>
            public override bool Equals(object obj)
            {
               Property other = obj as Property;
               if (other == null)
               {
                    return false;
               }
               return String.Compare(this.Id, other.Id, ignoreCase: true) == 0;
            }

            public override int GetHashCode()
            {
                return this.Id.GetHashCode();
            }
        }
        #endregion
    }
}
