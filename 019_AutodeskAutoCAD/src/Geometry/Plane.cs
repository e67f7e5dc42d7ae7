/*
 * Wraps a native plane reached through the base wrapper's pointer. The constructor and Create pass
 * the pointer and delete flag straight to the base, and GetImpObj recasts that pointer.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>Managed wrapper of a native unbounded plane.</summary>
    [Wrapper("AcGePlane")]
    public sealed partial class Plane : PlanarEntity
    {
        internal unsafe AcGePlane* GetImpObj()
        {
            return (AcGePlane*)base.GetImpObj();
        }

        internal Plane(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        public static new Plane Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new Plane(unmanagedPointer, autoDelete);
        }
    }
}
