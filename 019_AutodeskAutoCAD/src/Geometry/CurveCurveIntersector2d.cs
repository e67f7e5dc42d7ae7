/*
 * Wraps a native intersector of two 2d curves. The private constructor leaves Create as the only
 * outside way to build one, around an existing native pointer, and GetImpObj narrows the base
 * pointer to the native type.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>Managed wrapper of a native intersector of two 2d curves.</summary>
    [Wrapper("AcGeCurveCurveInt2d")]
    public sealed class CurveCurveIntersector2d : Entity2d
    {
        internal unsafe AcGeCurveCurveInt2d* GetImpObj()
        {
            return (AcGeCurveCurveInt2d*)base.GetImpObj();
        }

        private CurveCurveIntersector2d(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        public static new CurveCurveIntersector2d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new CurveCurveIntersector2d(unmanagedPointer, autoDelete);
        }
    }
}
