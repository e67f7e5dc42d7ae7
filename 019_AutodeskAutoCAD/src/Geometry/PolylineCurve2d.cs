/*
 * Wraps a native two-dimensional polyline and reports its fit-point count through one native call.
 * The constructor and Create take the pointer as nint, which at runtime is the same type as the
 * IntPtr the other wrappers use.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    [Wrapper("AcGePolyline2d")]
    public sealed class PolylineCurve2d : SplineEntity2d
    {
        /// <summary>
        /// Casts the base pointer to the polyline type unchecked.
        /// </summary>
        internal unsafe AcGePolyline2d* GetImpObj()
        {
            return (AcGePolyline2d*)base.GetImpObj();
        }

        internal PolylineCurve2d(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        public static new PolylineCurve2d Create(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        {
            return new PolylineCurve2d(unmanagedPointer, autoDelete);
        }

        public unsafe int NumberOfFitPoints
        {
            get
            {
                // The count comes straight from native code; GC.KeepAlive then holds the wrapper
                // until the call has finished.
                int result = NativeMethods.Polyline2dNumFitPoints(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
