using System;
using System.Collections.Generic;

namespace Connectivity.Request.Runtime
{
    /// <summary>
    /// Named text values of a runtime, recording or replay; they are written into a package's
    /// manifest. Keys starting "Manifest." are the runtime's own.
    /// </summary>
    public class RuntimeProperties
    {
        private const string INTERNAL_PREFIX = "Manifest.";
        private Dictionary<string, string> m_properties = new Dictionary<string, string>();

        public void AddProperty(string key, string value)
        {
            if (key.StartsWith(INTERNAL_PREFIX, StringComparison.Ordinal))
                throw new ArgumentException("Property keys starting '" + INTERNAL_PREFIX + "' are kept for the runtime.", "key");
            m_properties[key] = value;
        }

        internal void AddInternalProperty(string key, string value)
        {
            m_properties[key] = value;
        }

        /// <summary>
        /// A key that was never added gives null.
        /// </summary>
        public string GetProperty(string key)
        {
            string value;
            m_properties.TryGetValue(key, out value);
            return value;
        }

        /// <summary>
        /// A copy: changing it doesn't change the properties.
        /// </summary>
        public Dictionary<string, string> GetProperties()
        {
            return new Dictionary<string, string>(m_properties);
        }
    }
}
