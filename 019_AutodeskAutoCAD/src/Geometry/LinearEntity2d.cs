using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>Managed wrapper of a native 2d linear entity: lines, segments and rays.</summary>
    [Wrapper("AcGeLinearEnt2d")]
    public abstract class LinearEntity2d : Curve2d
    {
        internal unsafe AcGeLinearEnt2d* GetImpObj()
        {
            return (AcGeLinearEnt2d*)base.GetImpObj();
        }

        private protected LinearEntity2d(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Wraps a native 2d linear entity in the managed class of its exact kind; any other kind
        /// throws InvalidOperationException.
        /// </summary>
        public static new unsafe LinearEntity2d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            switch (AcGeEntity2d.type((AcGeEntity2d*)unmanagedPointer.ToPointer()))
            {
                case AcGe.EntityId.kLine2d:
                    return Line2d.Create(unmanagedPointer, autoDelete);
                case AcGe.EntityId.kLineSeg2d:
                    return LineSegment2d.Create(unmanagedPointer, autoDelete);
                case AcGe.EntityId.kRay2d:
                    return Ray2d.Create(unmanagedPointer, autoDelete);
                default:
                    throw new InvalidOperationException();
            }
        }
    }
}
