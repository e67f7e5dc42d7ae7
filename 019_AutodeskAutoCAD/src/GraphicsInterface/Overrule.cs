using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>
    /// Base of the overrules: objects that take over some behaviour of the objects of a class
    /// (drawing, opening, osnaps...). An overrule is registered for a class with AddOverrule and
    /// applies, while Overruling is on, to the objects its filter accepts.
    /// </summary>
    [Wrapper("AcRxOverrule")]
    public abstract class Overrule : RXObject
    {
        internal Overrule(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>Restricts the overrule to the objects with these ids.</summary>
        public abstract void SetIdFilter(ObjectId[] ids);

        /// <summary>Whether the overrule applies to the object; the default asks its filter.</summary>
        public virtual unsafe bool IsApplicable(RXObject overruledSubject)
        {
            bool result = Module1.OverruleIsApplicable(GetImpObj(), overruledSubject.GetImpObj());
            GC.KeepAlive(this);
            GC.KeepAlive(overruledSubject);
            return result;
        }

        /// <summary>Registers the overrule for the objects of the class and of its subclasses.</summary>
        public static void AddOverrule(RXClass targetClass, Overrule overrule, bool addAtLast)
        {
            Interop.ThrowExceptionForErrorStatus(Module1.AddOverrule(targetClass.Name, overrule, addAtLast));
            GC.KeepAlive(overrule);
        }

        public static void RemoveOverrule(RXClass targetClass, Overrule overrule)
        {
            Interop.ThrowExceptionForErrorStatus(Module1.RemoveOverrule(targetClass.Name, overrule));
            GC.KeepAlive(overrule);
        }

        /// <summary>Whether registered overrules are applied at all.</summary>
        public static bool Overruling
        {
            get { return Module1.IsOverruling(); }
            set { Module1.SetOverruling(value); }
        }
    }
}
