/*
 * Supplies the protected constructor, which passes a property name and an attribute array straight
 * to System.ComponentModel.PropertyDescriptor.
 */
using System;

namespace Autodesk.AutoCAD.ComponentModel
{
    public abstract partial class PropertyDescriptorBase<TComponent, TPropertyValue> : System.ComponentModel.PropertyDescriptor
    {
        protected PropertyDescriptorBase(string name, Attribute[] attributes) : base(name, attributes) { }
    }
}
