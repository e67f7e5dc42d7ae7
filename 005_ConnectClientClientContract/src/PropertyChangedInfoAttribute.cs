using System;

namespace Connect.Client.ClientContract
{
    /// <summary>
    /// Names the change notice that a view-model property raises (its PropertyChanged name).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class PropertyChangedInfoAttribute : Attribute
    {
        public PropertyChangedInfoAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; private set; }
    }
}
