/*
 * Wraps a native point-on-surface object and exposes the surface it refers to as a read-write
 * Surface property, each direction going through one NativeMethods call.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    [Wrapper("AcGePointOnSurface")]
    public sealed class PointOnSurface : PointEntity3d
    {
        internal unsafe AcGePointOnSurface* GetImpObj()
        {
            return (AcGePointOnSurface*)base.GetImpObj();
        }

        /// <summary>
        /// Internal rather than private, so other code in this assembly can construct the wrapper
        /// directly as well as through Create.
        /// </summary>
        internal PointOnSurface(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        public static new PointOnSurface Create(
            IntPtr unmanagedPointer,
            [MarshalAs(UnmanagedType.U1)] bool autoDelete
        )
        {
            return new PointOnSurface(unmanagedPointer, autoDelete);
        }

        public unsafe Surface Surface
        {
            get
            {
                // Each read wraps the returned pointer with Surface.Create, so every get yields a
                // new Surface wrapper object.
                Surface result = Surface.Create(NativeMethods.PointOnSurfaceGetSurface(GetImpObj()));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                var impObj = GetImpObj();
                // value must not be null, because its GetImpObj is called before the native call.
                var impObj2 = value.GetImpObj();
                NativeMethods.PointOnSurfaceSetSurface(impObj, impObj2);
                GC.KeepAlive(this);
            }
        }
    }
}
