/*
 * Wraps a native hyperlink object and compares two wrappers by passing both native pointers to
 * HyperLink_Equals.
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    using System;
    using System.Runtime.CompilerServices;

    [Wrapper("AcDbHyperlink")]

    public sealed partial class HyperLink : DisposableWrapper
    {
        // Internal constructor

        internal HyperLink(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        // Internal getter for unmanaged object

        internal unsafe AcDbHyperlink* GetImpObj()
        {
            var ret_val = (AcDbHyperlink*)UnmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return ret_val;
        }

        public override sealed unsafe bool Equals(Object other)
        {

            // A null or non-HyperLink argument is unequal without any native call; otherwise the
            // native comparison alone decides, so two distinct wrappers can compare equal.
            if ((object)(other as HyperLink) == null)
            {
                GC.KeepAlive(this);
                return false;
            }
            var ret_val = HyperLink_Equals(GetImpObj(), ((HyperLink)other).GetImpObj());
            GC.KeepAlive(this);
            return ret_val;
        }
        public override sealed int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
