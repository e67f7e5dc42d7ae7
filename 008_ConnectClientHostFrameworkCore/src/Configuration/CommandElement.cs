/*
 * Maps one command entry of a .NET configuration section onto typed properties, each read and
 * written through the ConfigurationElement indexer under its attribute name. The name attribute is
 * the key, and both name and type must be present.
 */
using System;
using System.Configuration;

namespace Connect.Client.HostFramework.Core.Configuration
{
    [ConfigurationCollection(typeof(CommandElement))]
    [System.Diagnostics.DebuggerDisplay("Name={Name} Type={Type} IsDefault={IsDefault}")]
    internal class CommandElement : ConfigurationElement
    {
        /// <summary>
        /// IsKey marks name as the value that identifies this element among its siblings.
        /// </summary>
        [ConfigurationProperty("name", IsKey = true, IsRequired = true)]
        internal String Name
        {
            get
            {
                return ((string)(this["name"]));
            }
            set
            {
                this["name"] = value;
            }
        }

        [ConfigurationProperty("type", IsRequired = true)]
        internal String Type
        {
            get
            {
                return ((string)(this["type"]));
            }
            set
            {
                this["type"] = value;
            }
        }


        /// <summary>
        /// Class and SubClasses use capitalized attribute names, unlike name and type, and may be
        /// left out.
        /// </summary>
        [ConfigurationProperty("Class", IsRequired = false)]
        internal String Class
        {
            get
            {
                return ((string)(this["Class"]));
            }
            set
            {
                this["Class"] = value;
            }
        }

        [ConfigurationProperty("SubClasses", IsRequired = false)]
        internal String SubClasses
        {
            get
            {
                return ((string)(this["SubClasses"]));
            }
            set
            {
                this["SubClasses"] = value;
            }
        }

        [ConfigurationProperty("isDefault", IsRequired = false)]
        internal Boolean IsDefault
        {
            get
            {
                // A null stored value yields false; otherwise the value goes through its string
                // form, so a stored true becomes "True" and parses back to true.
                object obj = this["isDefault"];
                if (null == obj) return false;
                return Boolean.Parse(obj.ToString());
            }
            set
            {
                this["isDefault"] = value;
            }
        }



        [ConfigurationProperty("Parameters", IsRequired = false)]
        internal KeyValueConfigurationCollection Parameters
        {
            // There is no setter; the nested key/value pairs are read and changed through the
            // returned collection.
            get { return (KeyValueConfigurationCollection)this["Parameters"]; }
        }
    }
}
