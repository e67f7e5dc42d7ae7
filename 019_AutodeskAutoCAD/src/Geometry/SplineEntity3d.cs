using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>Managed wrapper of a native 3d spline: the base of the 3d spline curves.</summary>
    [Wrapper("AcGeSplineEnt3d")]
    public abstract class SplineEntity3d : Curve3d
    {
        internal unsafe AcGeSplineEnt3d* GetImpObj()
        {
            return (AcGeSplineEnt3d*)base.GetImpObj();
        }

        private protected SplineEntity3d(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Wraps a native 3d spline in the managed class of its exact kind; a kind that no managed
        /// class here wraps throws InvalidOperationException.
        /// </summary>
        public static new unsafe SplineEntity3d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            switch (((AcGeEntity3d*)unmanagedPointer.ToPointer())->type())
            {
                case AcGe.EntityId.kCubicSplineCurve3d:
                    return CubicSplineCurve3d.Create(unmanagedPointer, autoDelete);
                default:
                    throw new InvalidOperationException();
            }
        }
    }
}
