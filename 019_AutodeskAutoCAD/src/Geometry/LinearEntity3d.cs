/*
 * Abstract managed base for linear 3D geometry entities backed by a native object. Create reads
 * the native entity's type id and hands the pointer to the matching line, segment or ray wrapper.
 * The intersection, overlap and orientation queries each fetch Tolerance.Global, forward to the
 * overload of the same name that takes a Tolerance, and keep the wrapper alive past that call.
 * GetLine fills a fresh Line3d from the native entity.
 */
namespace Autodesk.AutoCAD.Geometry
{
    [Autodesk.AutoCAD.Runtime.Wrapper("AcGeLinearEnt3d")]
    public abstract partial class LinearEntity3d : Curve3d
    {
        /// <summary>
        /// Casts the base pointer to the linear type, which holds only if the native object really
        /// is a linear entity.
        /// </summary>
        internal unsafe AcGeLinearEnt3d* GetImpObj()
        {
            return (AcGeLinearEnt3d*)base.GetImpObj();
        }

        private protected LinearEntity3d(nint unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        { }

        /// <summary>
        /// The pointer must address a native linear entity; autoDelete is passed unchanged to the
        /// chosen subclass factory.
        /// </summary>
        public static LinearEntity3d Create(nint unmanagedPointer, bool autoDelete)
        {
            unsafe
            {
                AcGeLinearEnt3d* impObj = (AcGeLinearEnt3d*)((System.IntPtr)unmanagedPointer).ToPointer();

                // The native type id alone picks the subclass; for example, kLineSeg3d yields a
                // LineSegment3d wrapping the same pointer.
                AcGe.EntityId entityId = Module1.GetEntityType((AcGeEntity3d*)impObj);

                switch (entityId)
                {
                    case AcGe.EntityId.kLine3d:
                        nint linePointer = new System.IntPtr(impObj);
                        return Autodesk.AutoCAD.Geometry.Line3d.Create(linePointer, autoDelete);
                    case AcGe.EntityId.kLineSeg3d:
                        nint segmentPointer = new System.IntPtr(impObj);
                        return Autodesk.AutoCAD.Geometry.LineSegment3d.Create(segmentPointer, autoDelete);
                    case AcGe.EntityId.kRay3d:
                        nint rayPointer = new System.IntPtr(impObj);
                        return Autodesk.AutoCAD.Geometry.Ray3d.Create(rayPointer, autoDelete);
                    // Any other type id throws InvalidOperationException, so no wrapper is
                    // returned for an unrecognised kind.
                    default:
                        throw new System.InvalidOperationException();
                }
            }
        }
        public Point3d[] IntersectWith(PlanarEntity plane)
        {
            // Tolerance.Global is read on each call, so a change to the global tolerance affects
            // every later call made without a tolerance.
            Tolerance tol = Tolerance.Global;
            Point3d[] result = IntersectWith(plane, tol);
            // Keeps this wrapper reachable until the forwarded call returns, so the garbage
            // collector cannot finalize it during the native work.
            System.GC.KeepAlive((object)this);
            return result;
        }

        public Point3d[] IntersectWith(LinearEntity3d line)
        {
            Tolerance tol = Tolerance.Global;
            Point3d[] result = IntersectWith(line, tol);
            System.GC.KeepAlive((object)this);
            return result;
        }

        public Point3d[] ProjectedIntersectWith(LinearEntity3d line, Vector3d projectionDirection)
        {
            Tolerance tol = Tolerance.Global;
            Point3d[] result = ProjectedIntersectWith(line, projectionDirection, tol);
            System.GC.KeepAlive((object)this);
            return result;
        }

        public LinearEntity3d Overlap(LinearEntity3d line)
        {
            Tolerance tol = Tolerance.Global;
            LinearEntity3d result = Overlap(line, tol);
            System.GC.KeepAlive((object)this);
            return result;
        }

        public bool IsOn(Plane plane)
        {
            Tolerance tol = Tolerance.Global;
            bool result = IsOn(plane, tol);
            System.GC.KeepAlive((object)this);
            return result;
        }

        public bool IsParallelTo(PlanarEntity plane)
        {
            Tolerance tol = Tolerance.Global;
            bool result = IsParallelTo(plane, tol);
            System.GC.KeepAlive((object)this);
            return result;
        }

        public bool IsParallelTo(LinearEntity3d line)
        {
            Tolerance tol = Tolerance.Global;
            bool result = IsParallelTo(line, tol);
            System.GC.KeepAlive((object)this);
            return result;
        }

        public bool IsPerpendicularTo(PlanarEntity plane)
        {
            Tolerance tol = Tolerance.Global;
            bool result = IsPerpendicularTo(plane, tol);
            System.GC.KeepAlive((object)this);
            return result;
        }

        public bool IsPerpendicularTo(LinearEntity3d line)
        {
            Tolerance tol = Tolerance.Global;
            bool result = IsPerpendicularTo(line, tol);
            System.GC.KeepAlive((object)this);
            return result;
        }

        public bool IsColinearTo(LinearEntity3d line)
        {
            Tolerance tol = Tolerance.Global;
            bool result = IsColinearTo(line, tol);
            System.GC.KeepAlive((object)this);
            return result;
        }

        /// <summary>
        /// Allocates the Line3d first so that the native routine can write this entity's line into
        /// the new wrapper's own native object.
        /// </summary>
        public Line3d GetLine()
        {
            Line3d line = new Line3d();
            unsafe
            {
                AcGeLinearEnt3d* impObj = GetImpObj();
                AcGeLine3d* value = line.GetImpObj();
                Module1.GetLinearEntityLine(impObj, value);
            }
            System.GC.KeepAlive((object)this);
            return line;
        }
    }
}
