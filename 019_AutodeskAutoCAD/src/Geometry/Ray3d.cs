/*
 * Managed wrapper for a native three-dimensional ray. Create wraps an existing unmanaged pointer
 * and passes autoDelete to the base class, and GetImpObj casts the stored pointer to AcGeRay3d.
 */
namespace Autodesk.AutoCAD.Geometry
{
    using Autodesk.AutoCAD.Runtime;
    using System;

    [Wrapper("AcGeRay3d")]
    public sealed partial class Ray3d : LinearEntity3d
    {
        internal unsafe AcGeRay3d * GetImpObj() =>
            (AcGeRay3d*) base.GetImpObj();

        internal Ray3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        public static Ray3d Create(IntPtr unmanagedPointer, bool autoDelete) => 
            new Ray3d(unmanagedPointer, autoDelete);
    }
}
