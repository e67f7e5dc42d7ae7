/*
 * Managed wrapper for a native two-dimensional ray. Create wraps an existing unmanaged pointer,
 * and GetImpObj casts the pointer stored by the base class to the native ray type.
 */
namespace Autodesk.AutoCAD.Geometry
{
    using Autodesk.AutoCAD.Runtime;
    using System;

    [Wrapper("AcGeRay2d")]
    public sealed class Ray2d : LinearEntity2d
    {
        internal unsafe AcGeRay2d * GetImpObj() =>
            (AcGeRay2d*) base.GetImpObj();

        protected Ray2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public static Ray2d Create(IntPtr unmanagedPointer, bool autoDelete) => 
            new Ray2d(unmanagedPointer, autoDelete);
    }
}
