using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    // Specifies if a PropertyPalette property has a range of values
    // with special meaning(e.g. Object names that are language independent)
    // and specific special values.
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class HasSpecialValuesAttribute : Attribute
    {
        private Type m_Converter;
        public HasSpecialValuesAttribute(Type type)
        {
            m_Converter = type;
        }

        /// <summary>
        /// Type of the ISpecialValueConverter used for this property; it is returned unchanged and
        /// may be null if the constructor received null.
        /// </summary>
        public Type ConverterType
        {
            get { return m_Converter; }
        }
    }
}
