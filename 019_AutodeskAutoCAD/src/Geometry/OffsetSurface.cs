/*
 * Wraps a native offset surface. Boolean queries ask native code whether the surface is a plane, a
 * bounded plane, a sphere, a cylinder, a cone or a torus. OffsetDist reads the offset distance,
 * and Set binds the surface to another surface at a given distance. Unlike the other wrappers
 * here, GetImpObj reads the pointer from UnmanagedObject itself rather than through the base
 * class.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>
    /// Sealed, with a private constructor, so Create is the only way for outside code to obtain an
    /// instance.
    /// </summary>
    [Wrapper("AcGeOffsetSurface")]
    public sealed class OffsetSurface : Surface
    {
        /// <summary>
        /// Keeps the wrapper alive while the pointer is read. Each member still calls GC.KeepAlive
        /// after its native call, because the pointer is used after this method returns.
        /// </summary>
        internal unsafe AcGeOffsetSurface* GetImpObj()
        {
            void* pointer = UnmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (AcGeOffsetSurface*)pointer;
        }

        private OffsetSurface(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        public static new OffsetSurface Create(
            IntPtr unmanagedPointer,
            [MarshalAs(UnmanagedType.U1)] bool autoDelete
        )
        {
            return new OffsetSurface(unmanagedPointer, autoDelete);
        }

        public unsafe bool IsPlane
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int result;
                // The native bool is folded to 1 or 0 and compared with zero. Each Is* property
                // below repeats these steps, returning true only when native code returned true.
                if (!NativeMethods.OffsetSurfaceIsPlane(GetImpObj()))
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

        public unsafe bool IsBoundedPlane
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int result;
                if (!NativeMethods.OffsetSurfaceIsBoundedPlane(GetImpObj()))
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

        public unsafe bool IsSphere
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int result;
                if (!NativeMethods.OffsetSurfaceIsSphere(GetImpObj()))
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

        public unsafe bool IsCylinder
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int result;
                if (!NativeMethods.OffsetSurfaceIsCylinder(GetImpObj()))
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

        public unsafe bool IsCone
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int result;
                if (!NativeMethods.OffsetSurfaceIsCone(GetImpObj()))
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

        public unsafe bool IsTorus
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int result;
                if (!NativeMethods.OffsetSurfaceIsTorus(GetImpObj()))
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

        public unsafe double OffsetDist
        {
            get
            {
                // The distance comes straight from native code; no sign or range is imposed here.
                double result = NativeMethods.OffsetSurfaceOffsetDist(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe void Set(Surface surface, double offsetDistance)
        {
            var impObj = GetImpObj();
            // The surface argument must not be null, since its GetImpObj is called. The fourth
            // argument to the native call is always true from this method.
            var impObj2 = surface.GetImpObj();
            NativeMethods.OffsetSurfaceSet(impObj, impObj2, offsetDistance, true);
            GC.KeepAlive(this);
        }
    }
}
