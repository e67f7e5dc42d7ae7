using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>
    /// Managed wrapper of a native surface: the base of planes, spheres, cones, tori, NURBS and
    /// offset surfaces.
    /// </summary>
    [Wrapper("AcGeSurface")]
    public abstract partial class Surface : Entity3d
    {
        internal unsafe AcGeSurface* GetImpObj()
        {
            return (AcGeSurface*)base.GetImpObj();
        }

        private protected Surface(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Wraps a native surface in the managed class of its kind: planar entities go to
        /// PlanarEntity.Create, the others match on their exact kind. Any other kind throws
        /// InvalidOperationException.
        /// </summary>
        public static unsafe Surface Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            AcGeEntity3d* entity = (AcGeEntity3d*)unmanagedPointer.ToPointer();
            if (entity->isKindOf(AcGe.EntityId.kPlanarEnt))
                return PlanarEntity.Create(unmanagedPointer, autoDelete);
            switch (entity->type())
            {
                case AcGe.EntityId.kSphere:
                    return Sphere.Create(unmanagedPointer, autoDelete);
                case AcGe.EntityId.kCone:
                    return Cone.Create(unmanagedPointer, autoDelete);
                case AcGe.EntityId.kTorus:
                    return Torus.Create(unmanagedPointer, autoDelete);
                case AcGe.EntityId.kNurbSurface:
                    return NurbSurface.Create(unmanagedPointer, autoDelete);
                case AcGe.EntityId.kOffsetSurface:
                    return OffsetSurface.Create(unmanagedPointer, autoDelete);
                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>Wraps without ownership: the native surface stays its owner's.</summary>
        internal static unsafe Surface Create(AcGeSurface* unmanagedPointer)
        {
            return Create(new IntPtr(unmanagedPointer), false);
        }
    }
}
