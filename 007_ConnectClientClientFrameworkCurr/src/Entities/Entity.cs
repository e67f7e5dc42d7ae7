using System;
using System.Collections.Generic;
using Connect.Client.ClientFramework.Currency.Consts;
using Connect.Client.ClientFramework.Currency.Interfaces;

namespace Connect.Client.ClientFramework.Currency.Entities
{
    /// <summary>
    /// An entity over a list of properties; class and sub class are the values of the system
    /// properties EntityClass and EntitySubClass. Property names match ignoring case.
    /// </summary>
    public class Entity : IEntity
    {
        /// <summary>
        /// The list is kept, not copied, so entities made over one list share its properties.
        /// </summary>
        public Entity(List<IProperty> properties)
        {
            if (properties == null)
                throw new ArgumentNullException("properties");
            Properties = properties;
        }

        /// <summary>
        /// Copies the list of the given entity, so that properties set here don't change it.
        /// </summary>
        public Entity(IEntity entity)
            : this(CopyProperties(entity))
        {
        }

        public List<IProperty> Properties { get; private set; }

        public string EntityClass
        {
            get { return GetPropertyStringValue(SystemPropertyNames.EntityClass); }
        }

        public string EntitySubClass
        {
            get { return GetPropertyStringValue(SystemPropertyNames.EntitySubClass); }
        }

        /// <summary>
        /// The value of the first property of that name as text; null if there is none or its
        /// value is null.
        /// </summary>
        public string GetPropertyStringValue(string name)
        {
            int index = IndexOf(name);
            if (index < 0 || Properties[index].Value == null)
                return null;
            return Properties[index].Value.ToString();
        }

        /// <summary>
        /// Replaces the first property of that name, or adds one at the end.
        /// </summary>
        public void SetPropertyValue(string name, object value)
        {
            int index = IndexOf(name);
            if (index < 0)
                Properties.Add(new Property(name, value));
            else
                Properties[index] = new Property(name, value);
        }

        private static List<IProperty> CopyProperties(IEntity entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");
            return new List<IProperty>(entity.Properties);
        }

        private int IndexOf(string name)
        {
            return Properties.FindIndex(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
