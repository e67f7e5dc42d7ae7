using System;
using System.ComponentModel;

namespace Autodesk.AutoCAD.ComponentModel
{
    /// <summary>
    /// The type description provider that the wrapper classes name in their
    /// TypeDescriptionProviderAttribute: it describes T as the default reflection provider does.
    /// </summary>
    public class TypeDescriptionProvider<T> : System.ComponentModel.TypeDescriptionProvider
    {
        public TypeDescriptionProvider() : base(TypeDescriptor.GetProvider(typeof(object)))
        {
        }
    }

    /// <summary>The property-grid category of a wrapper property.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class CategoryAttribute : System.ComponentModel.CategoryAttribute
    {
        public CategoryAttribute(string category) : base(category)
        {
        }
    }
}
