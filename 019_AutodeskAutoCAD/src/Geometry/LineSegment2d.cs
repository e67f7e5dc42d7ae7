/*
 * Wraps a native 2d line segment: Create builds the wrapper around a native pointer, and GetImpObj
 * reads that pointer back with the segment's native type.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>Managed wrapper of a 2d line segment; its parameter runs from 0 to 1.</summary>
    [Wrapper("AcGeLineSeg2d")]
    public sealed partial class LineSegment2d : LinearEntity2d
    {
        internal unsafe AcGeLineSeg2d* GetImpObj()
        {
            // The cast does not check the native type, so the pointer given to Create must already
            // be a line segment.
            return (AcGeLineSeg2d*)base.GetImpObj();
        }

        internal LineSegment2d(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Performs no type check of its own; LinearEntity2d.Create calls it only for kLineSeg2d.
        /// </summary>
        public static new LineSegment2d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new LineSegment2d(unmanagedPointer, autoDelete);
        }
    }
}
