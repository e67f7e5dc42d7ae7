/*
 * Wraps a native 3d elliptical arc. The private constructor leaves Create as the only outside way
 * to build one, around an existing native pointer, and GetImpObj narrows the base pointer to the
 * native type.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>Managed wrapper of a native 3d elliptical arc.</summary>
    [Wrapper("AcGeEllipArc3d")]
    public sealed class EllipticalArc3d : Curve3d
    {
        internal unsafe AcGeEllipArc3d* GetImpObj()
        {
            return (AcGeEllipArc3d*)base.GetImpObj();
        }

        private EllipticalArc3d(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        public static new EllipticalArc3d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new EllipticalArc3d(unmanagedPointer, autoDelete);
        }
    }
}
