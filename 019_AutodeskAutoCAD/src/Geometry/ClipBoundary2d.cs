/*
 * Wraps a native 2d clip boundary. The private constructor leaves Create as the only outside way
 * to build one, around an existing native pointer, and GetImpObj narrows the base pointer to the
 * native type.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>Managed wrapper of a native 2d clip boundary.</summary>
    [Wrapper("AcGeClipBoundary2d")]
    public sealed class ClipBoundary2d : Entity2d
    {
        internal unsafe AcGeClipBoundary2d* GetImpObj()
        {
            return (AcGeClipBoundary2d*)base.GetImpObj();
        }

        private ClipBoundary2d(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        public static new ClipBoundary2d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new ClipBoundary2d(unmanagedPointer, autoDelete);
        }
    }
}
