using System;

namespace Autodesk.AutoCAD.ComponentModel
{
    /// <summary>
    /// Generic base for property descriptors; the type parameters name the component and value
    /// types of a subclass.
    /// </summary>
    public abstract class PropertyDescriptorBase<TComponent, TPropertyValue> : System.ComponentModel.PropertyDescriptor
    {
        protected PropertyDescriptorBase(string name, Attribute[] attributes) : base(name, attributes) { }
        /// <summary>
        /// Overrides ResetValue with an empty body, so resetting changes nothing unless a subclass
        /// overrides it.
        /// </summary>
        public override void ResetValue(object component) { }
    }
}
