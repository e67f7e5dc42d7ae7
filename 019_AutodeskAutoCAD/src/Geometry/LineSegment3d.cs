using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>Managed wrapper of a native 3d line segment; its parameter runs from 0 to 1.</summary>
    [Wrapper("AcGeLineSeg3d")]
    public sealed partial class LineSegment3d : LinearEntity3d
    {
        internal unsafe AcGeLineSeg3d* GetImpObj()
        {
            return (AcGeLineSeg3d*)base.GetImpObj();
        }

        internal LineSegment3d(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        public static new LineSegment3d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new LineSegment3d(unmanagedPointer, autoDelete);
        }
    }
}
