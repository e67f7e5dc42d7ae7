/*
 * Turns a package's manifest part into RuntimeProperties and back: Read parses the Property
 * elements of a stream, and WriteToPackage writes the held properties as a fresh manifest part.
 * The same properties object is kept, not copied, so a property added to it after the Manifest is
 * made shows up in the next write.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace Connectivity.Request.Runtime.Serialization
{
    /// <summary>
    /// The properties of a package: &lt;Manifest&gt;&lt;Property Key="..." Value="..." /&gt;...
    /// </summary>
    internal class Manifest
    {
        private RuntimeProperties m_properties;

        public Manifest(RuntimeProperties properties)
        {
            m_properties = properties;
        }

        public static Manifest Read(Stream stream)
        {
            RuntimeProperties properties = new RuntimeProperties();
            foreach (XElement property in XElement.Load(stream).Elements("Property"))
            {
                // Goes through AddInternalProperty so keys starting "Manifest." load without the
                // check AddProperty makes; a missing attribute reads as null.
                properties.AddInternalProperty((string)property.Attribute("Key"), (string)property.Attribute("Value"));
            }
            return new Manifest(properties);
        }

        public RuntimeProperties GetProperties()
        {
            return m_properties;
        }

        /// <summary>
        /// Replaces the manifest the package held.
        /// </summary>
        public void WriteToPackage(RequestPackage package)
        {
            XElement manifest = new XElement("Manifest");
            foreach (KeyValuePair<string, string> property in m_properties.GetProperties())
            {
                // A null value is written as an empty Value, so it reads back as an empty string
                // rather than null.
                manifest.Add(new XElement("Property", new XAttribute("Key", property.Key), new XAttribute("Value", property.Value ?? string.Empty)));
            }
            using (Stream stream = package.GetNewStream(RequestPackage.MANIFEST_PART, RequestPackage.XML_CONTENT_TYPE, true))
            {
                manifest.Save(stream);
            }
        }
    }
}
