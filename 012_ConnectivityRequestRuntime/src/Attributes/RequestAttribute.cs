/*
 * Class attribute that tags a request type with a name, a GUID id, a current version and any older
 * versions it can still handle. Both constructors parse the id into a Guid and pass the versions
 * to InitVersionData. InitVersionData fills a sorted, duplicate-free array that Supports checks,
 * and a comma-joined string that SupportedVersions returns. The static Get reads the attribute
 * back from a type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;


namespace Connectivity.Request.Runtime.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class RequestAttribute : Attribute
    {
        /// <summary>
        /// Holds the sorted, duplicate-free versions; it starts empty and InitVersionData replaces
        /// it once per construction.
        /// </summary>
        private long[] m_supportedVersions = new long[0];
        private string m_supportedVersionsString = string.Empty;

        /// <summary>
        /// new Guid(id) throws FormatException when id is not a GUID string; with no older
        /// versions, the current version is the only supported one.
        /// </summary>
        public RequestAttribute(string name, long version, string id)
        {
            // Initialize
            this.Name = name;
            this.Version = version;
            this.IdAsString = id;
            this.Id = new Guid(id);

            // Initialize supported versions
            InitVersionData(version, string.Empty);
        }
        public RequestAttribute(string name, long version, string id, string olderVersions)
        {
            // Initialize
            this.Name = name;
            this.Version = version;
            this.IdAsString = id;
            this.Id = new Guid(id);

            // Initialize supported versions
            InitVersionData(version, olderVersions);
        }

        public bool Supports(long version)
        {
            return m_supportedVersions.Contains(version);
        }

        public string SupportedVersions
        {

            get { return m_supportedVersionsString; }
        }

        public string Name { get; private set; }

        public long Version { get; private set; }

        public Guid Id { get; private set; }

        public string IdAsString { get; private set; }

        public static RequestAttribute Get(Type type)
        {
            object[] attributes = type.GetCustomAttributes(typeof(RequestAttribute), false);
            // Only attributes declared on the type itself count, because inherit is false; a type
            // without one raises a bare Exception.
            if ( attributes == null || attributes.Length == 0 )
            {
                throw new Exception();
            }
            return (RequestAttribute)attributes[0];
        }

        /// <summary>
        /// Example: version 3 with olderVersions "2, 1,2" strips the spaces to "2,1,2", keeps 2 and
        /// 1, adds 3, sorts to [1,2,3] and yields "1,2,3". olderVersions must not be null, and an
        /// empty entry, such as the one after a trailing comma, makes long.Parse throw.
        /// </summary>
        private void InitVersionData(long version, string olderVersions)
        {
            List<long> usupportedVersions = new List<long>();
            
            // Add any additional versions
            if ( olderVersions.Length > 0 )
            {
                string versions = olderVersions.Replace(" ", "");
                long tempLongValue;
                string[] addVersions = versions.Split(',');
                foreach (string addVersion in addVersions)
                {
                    tempLongValue = long.Parse(addVersion);
                    if (!usupportedVersions.Contains(tempLongValue) )
                    {
                        usupportedVersions.Add(tempLongValue);
                    }
                }
            }

            // Add current version
            if (!usupportedVersions.Contains(version))
                usupportedVersions.Add(version);

            #region Populate version attributes

            // Sort the supported versions
            usupportedVersions.Sort();

            // Build the supported versions string
            for ( int i = 0; i < usupportedVersions.Count; i++ ) 
            {
                if (i > 0)
                    m_supportedVersionsString += ",";

                m_supportedVersionsString += usupportedVersions[i].ToString();
            }

            // Initialize supported versions array for quicker look ups
            m_supportedVersions = usupportedVersions.ToArray();

            #endregion
        }
    }
}
