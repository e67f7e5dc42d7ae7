/*
 * Attribute that tags a class, struct or enum with the name of the class it wraps, read back
 * through WrappedClass. A type takes at most one, and derived classes inherit it.
 */
using System;

namespace Autodesk.AutoCAD.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum, AllowMultiple=false, Inherited=true)]
    public sealed class WrapperAttribute : Attribute
    {
        private string wrappedClass_;

        public WrapperAttribute(string wrappedClass)
        {
            this.wrappedClass_ = wrappedClass;
        }

        public string WrappedClass =>
            this.wrappedClass_;
    }
}
