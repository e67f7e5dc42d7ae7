/*
 * Wraps a native two-dimensional position point. Apart from construction, its only operation
 * writes both coordinates in a single native call.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    [Wrapper("AcGePosition2d")]
    public sealed class Position2d : PointEntity2d
    {
        internal unsafe AcGePosition2d* GetImpObj()
        {
            return (AcGePosition2d*)base.GetImpObj();
        }

        /// <summary>
        /// Private, so outside code creates instances only through Create.
        /// </summary>
        private Position2d(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        public static new Position2d Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        {
            return new Position2d(unmanagedPointer, autoDelete);
        }

        public unsafe void Set(double x, double y)
        {
            // Raw doubles are passed unchanged, and the wrapper is kept alive until the call
            // returns.
            NativeMethods.Position2dSet(GetImpObj(), x, y);
            GC.KeepAlive(this);
        }
    }
}
