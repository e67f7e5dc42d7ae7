/*
 * Wraps a native sphere surface. Radius is read-write, IsOuterNormal reports the normal direction,
 * and SetAnglesInU and SetAnglesInV pass angle pairs to native code. IsClosed and IntersectWith
 * are redeclared with new to apply Tolerance.Global. After each native call, GC.KeepAlive holds
 * the wrapper until the call has returned.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    [Wrapper("AcGeSphere")]
    public sealed partial class Sphere : Surface
    {
        internal unsafe AcGeSphere* GetImpObj()
        {
            return (AcGeSphere*)base.GetImpObj();
        }

        private Sphere(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        public static new Sphere Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        {
            return new Sphere(unmanagedPointer, autoDelete);
        }

        public unsafe double Radius
        {
            get
            {
                double result = NativeMethods.SphereRadius(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // The setter returns no status, and the value is not checked on the managed side.
                NativeMethods.SphereSetRadius(GetImpObj(), value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsOuterNormal
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int result;
                // Folds the native bool to 1 or 0, so the result is true only when native code
                // returned true.
                if (!NativeMethods.SphereIsOuterNormal(GetImpObj()))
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

        /// <summary>
        /// Declared new, so this version is chosen only when the static type is Sphere. It
        /// delegates to the IsClosed overload that takes a Tolerance.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public new bool IsClosed()
        {
            bool result = IsClosed(Tolerance.Global);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void SetAnglesInU(double startAngle, double endAngle)
        {
            // Both angles pass through unchanged, so they must already be in the units native code
            // expects.
            NativeMethods.SphereSetAnglesInU(GetImpObj(), startAngle, endAngle);
            GC.KeepAlive(this);
        }

        public unsafe void SetAnglesInV(double startAngle, double endAngle)
        {
            NativeMethods.SphereSetAnglesInV(GetImpObj(), startAngle, endAngle);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Also declared new; Tolerance.Global is read at call time and passed to the
        /// tolerance-taking overload.
        /// </summary>
        public new Point3d[] IntersectWith(LinearEntity3d linearEntity)
        {
            Point3d[] result = IntersectWith(linearEntity, Tolerance.Global);
            GC.KeepAlive(this);
            return result;
        }
    }
}
