/*
 * Wraps a native NURBS surface so managed callers can read its degrees, control-point and knot
 * counts, and its rationality and singularity in the U and V directions, and rebuild it with Set.
 * Scalar properties forward one NativeMethods call each. The collection properties create a new
 * managed collection and let native code fill it through that collection's own pointer, so each
 * read returns a new collection object. Set supplies Tolerance.Global and delegates to the
 * tolerance-taking overload of this partial class. After every native call, GC.KeepAlive keeps the
 * wrapper reachable until the call has returned.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    [Wrapper("AcGeNurbSurface")]
    public sealed partial class NurbSurface : Surface
    {
        /// <summary>
        /// Casts the base pointer to the NURBS surface type without checking that the native object
        /// is one.
        /// </summary>
        internal unsafe AcGeNurbSurface* GetImpObj()
        {
            return (AcGeNurbSurface*)base.GetImpObj();
        }

        /// <summary>
        /// Because the class is sealed, private protected limits this constructor to the class
        /// itself, so outside code goes through Create.
        /// </summary>
        private protected NurbSurface(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Hides the base Create so the caller receives a NurbSurface; the pointer and autoDelete
        /// are passed on unchecked.
        /// </summary>
        public new static NurbSurface Create(
            IntPtr unmanagedPointer,
            [MarshalAs(UnmanagedType.U1)] bool autoDelete
        )
        {
            return new NurbSurface(unmanagedPointer, autoDelete);
        }

        public unsafe bool IsRationalInU
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var impObj = GetImpObj();
                int result;
                // The native bool becomes 1 or 0 and is compared with zero, so the property is
                // true only when native code returned true; IsRationalInV follows the same steps.
                if (!NativeMethods.NurbSurfaceIsRationalInU(impObj))
                {
                    result = 0;
                }
                else
                {
                    result = 1;
                }
                GC.KeepAlive(this);
                return (byte)result != 0;
            }
        }

        public unsafe bool IsRationalInV
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var impObj = GetImpObj();
                int result;
                if (!NativeMethods.NurbSurfaceIsRationalInV(impObj))
                {
                    result = 0;
                }
                else
                {
                    result = 1;
                }
                GC.KeepAlive(this);
                return (byte)result != 0;
            }
        }

        public unsafe int SingularityInU
        {
            get
            {
                // Returned as the native int, with no mapping to a managed enum.
                int result = NativeMethods.NurbSurfaceSingularityInU(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe int SingularityInV
        {
            get
            {
                int result = NativeMethods.NurbSurfaceSingularityInV(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe int DegreeInU
        {
            get
            {
                // Degree and control-point count are read separately for U and V, and nothing on
                // the managed side checks them against each other.
                int result = NativeMethods.NurbSurfaceDegreeInU(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe int NumControlPointsInU
        {
            get
            {
                int result = NativeMethods.NurbSurfaceNumControlPointsInU(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe int DegreeInV
        {
            get
            {
                int result = NativeMethods.NurbSurfaceDegreeInV(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe int NumControlPointsInV
        {
            get
            {
                int result = NativeMethods.NurbSurfaceNumControlPointsInV(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe Point3dCollection ControlPoints
        {
            get
            {
                // The empty collection is created before the native call so that native code has
                // storage to write into. result needs no KeepAlive of its own, because it is still
                // referenced when returned.
                Point3dCollection result = new Point3dCollection();
                var impObj = GetImpObj();
                var impObj2 = result.GetImpObj();
                NativeMethods.NurbSurfaceGetControlPoints(impObj, impObj2);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe int NumKnotsInU
        {
            get
            {
                int result = NativeMethods.NurbSurfaceNumKnotsInU(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe KnotCollection UKnots
        {
            get
            {
                // Same fill pattern as ControlPoints, for the knot vector in U.
                KnotCollection result = new KnotCollection();
                var impObj = GetImpObj();
                var impObj2 = result.GetImpObj();
                NativeMethods.NurbSurfaceGetUKnots(impObj, impObj2);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe int NumKnotsInV
        {
            get
            {
                int result = NativeMethods.NurbSurfaceNumKnotsInV(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe KnotCollection VKnots
        {
            get
            {
                // Same fill pattern again, for the knot vector in V.
                KnotCollection result = new KnotCollection();
                var impObj = GetImpObj();
                var impObj2 = result.GetImpObj();
                NativeMethods.NurbSurfaceGetVKnots(impObj, impObj2);
                GC.KeepAlive(this);
                return result;
            }
        }

        public void Set(
            int degreeU,
            int degreeV,
            int propsInU,
            int propsInV,
            int numControlPointsInU,
            int numControlPointsInV,
            Point3dCollection controlPoints,
            DoubleCollection weights,
            KnotCollection knotsInU,
            KnotCollection knotsInV
        )
        {
            // Despite its name, impObj holds a Tolerance, not a pointer. Every argument is
            // forwarded unchanged, with this tolerance appended last.
            Tolerance impObj = Tolerance.Global;
            Set(
                degreeU,
                degreeV,
                propsInU,
                propsInV,
                numControlPointsInU,
                numControlPointsInV,
                controlPoints,
                weights,
                knotsInU,
                knotsInV,
                impObj
            );
            GC.KeepAlive(this);
        }
    }
}
