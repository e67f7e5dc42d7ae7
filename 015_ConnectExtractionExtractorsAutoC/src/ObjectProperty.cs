using System;

namespace Connect.Extraction.Extractors.AutoCADExtractor
{
    /// <summary>
    /// Represents the value of a property for an object.  Used in communicating with AutoCAD when creating objects.
    /// </summary>
    public class ObjectProperty
    {
        private string m_objectId;
        private string m_propMoniker;
        private string m_displayName;
        private Object m_value;
        private PropType m_type;
      
        public ObjectProperty()
        {
        }

        /// <summary>
        /// Parameters are ordered id, moniker, display name, type, value. Nothing checks that val
        /// fits type.
        /// </summary>
        public ObjectProperty(string id, string moniker, string propDispName, PropType type, Object val)
        {
            m_objectId = id;
            m_propMoniker = moniker;
            m_type = type;
            m_value = val;
            m_displayName = propDispName;
        }

        /// <summary>
        /// All properties of one drawing object carry the same Id, and
        /// ConvertToDeepIndexObjectDatas merges them by it into one object.
        /// </summary>
        public string Id
        {
            get { return m_objectId; }
            set { m_objectId = value; }
        }

        /// <summary>
        /// Get or Set the moniker of the property
        /// </summary>
        public string Moniker
        {
            get { return m_propMoniker; }
            set { m_propMoniker = value; }
        }

        /// <summary>
        /// Get or Set the Display Name of the property, useful in some cases
        /// </summary>
        public string DisplayName
        {
            get { return m_displayName; }
            set { m_displayName = value; }
        }

        /// <summary>
        /// Get or Set the value of the property that can be of the type specified by Type
        /// </summary>
        public Object Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        /// <summary>
        /// Get or Set the type of the property value
        /// </summary>
        public PropType Type
        {
            get { return m_type; }
            set { m_type = value; }
        }
    }
}
