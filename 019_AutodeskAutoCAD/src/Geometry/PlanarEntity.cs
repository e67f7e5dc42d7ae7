/*
 * Base for planar geometry wrappers over a native AcGePlanarEnt. Create picks the concrete managed
 * subclass from the native entity kind. Each query without a tolerance argument forwards to its
 * overload that takes one, passing Tolerance.Global. It then keeps this wrapper alive until that
 * call has finished.
 */
using System;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.Geometry
{
    [Wrapper("AcGePlanarEnt")]
    public abstract partial class PlanarEntity : Surface
    {
        /// <summary>
        /// Reinterprets the base-class pointer as AcGePlanarEnt. The result is only meaningful if
        /// this wrapper was built around a planar entity.
        /// </summary>
        internal unsafe AcGePlanarEnt* GetImpObj()
        {
            return (AcGePlanarEnt*)base.GetImpObj();
        }

        private protected PlanarEntity(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        /// <summary>
        /// Factory that wraps a native planar entity in the matching managed subclass. autoDelete
        /// is passed through unchanged, so the chosen wrapper takes the same ownership of the
        /// native object.
        /// </summary>
        public static PlanarEntity Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            unsafe
            {
                AcGePlanarEnt* pObj = (AcGePlanarEnt*)unmanagedPointer.ToPointer();
                // The result of Module1.zgp for this pointer decides the subclass: kBoundedPlane
                // yields a BoundedPlane and kPlane yields a Plane.
                switch (Module1.zgp((AcGeEntity3d*)pObj))
                {
                    case AcGe.EntityId.kBoundedPlane:
                        {
                           IntPtr boundedPlanePointer = new IntPtr(pObj);
                           return BoundedPlane.Create(boundedPlanePointer, autoDelete);
                        }
                    case AcGe.EntityId.kPlane:
                        {
                            IntPtr planeEntityPointer = new IntPtr(pObj);
                            return Plane.Create(planeEntityPointer, autoDelete);
                        }
                    default:
                        // Any other entity kind is rejected rather than wrapped.
                        throw new InvalidOperationException();
                }
            }
        }
        public bool IsPerpendicularTo(PlanarEntity linearEntity)
        {
            // Uses the global tolerance. Callers who need a different tolerance call the
            // two-argument overload directly.
            bool returnValue = IsPerpendicularTo(linearEntity , Tolerance.Global);
            // Keeps this wrapper reachable until the forwarded call returns, so its native object
            // is not released in between.
            GC.KeepAlive(this);
            return returnValue;
        }
        public bool IsPerpendicularTo(LinearEntity3d linearEntity)
        {
            bool returnValue = IsPerpendicularTo(linearEntity , Tolerance.Global);
            GC.KeepAlive(this);
            return returnValue;
        }
        public bool IsParallelTo(PlanarEntity otherPlanarEntity)
        {
            bool returnValue = IsParallelTo(otherPlanarEntity , Tolerance.Global);
            GC.KeepAlive(this);
            return returnValue;
        }
        public bool IsParallelTo(LinearEntity3d linearEntity)
        {
            bool returnValue = IsParallelTo(linearEntity , Tolerance.Global);
            GC.KeepAlive(this);
            return returnValue;
        }
        public Point3d[] IntersectWith(LinearEntity3d linearEntity)
        {
            // Uses the same global-tolerance forwarding as the tests above, here returning the
            // point array from the two-argument overload.
            Point3d[] result = IntersectWith(linearEntity, Tolerance.Global);
            GC.KeepAlive(this);
            return result;
        }
        public Point3d[] ClosestPointToLinearEntity(LinearEntity3d line)
        {
            Point3d[] result = ClosestPointToLinearEntity(line, Tolerance.Global);
            GC.KeepAlive(this);
            return result;
        }
        public Point3d[] ClosestPointToPlanarEntity(PlanarEntity otherPlane)
        {
            Point3d[] result = ClosestPointToPlanarEntity(otherPlane, Tolerance.Global);
            GC.KeepAlive(this);
            return result;
        }
        public bool IsCoplanarTo(PlanarEntity otherPlanarEntity)
        {
            bool returnValue = IsCoplanarTo(otherPlanarEntity , Tolerance.Global);
            GC.KeepAlive(this);
            return returnValue;
        }
    }
}
