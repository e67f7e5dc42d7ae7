/*
 * Wraps a native torus surface. MajorRadius and MinorRadius read and write the two radii. Boolean
 * properties report the normal direction and classify the shape as lemon, apple, vortex, doughnut,
 * degenerate or hollow. SetAnglesInU, SetAnglesInV and IntersectWith forward to native code. The
 * class holds no fields, so members can be called in any order without managed-side state getting
 * out of step.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    [Wrapper("AcGeTorus")]
    public sealed partial class Torus : Surface
    {
        /// <summary>
        /// Casts the base pointer to the torus type; nothing here checks that the native object is
        /// a torus.
        /// </summary>
        internal unsafe AcGeTorus* GetImpObj()
        {
            return (AcGeTorus*)base.GetImpObj();
        }

        /// <summary>
        /// Private, so outside code creates instances only through Create, which hides the base
        /// version to return a Torus.
        /// </summary>
        private Torus(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        public static new Torus Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        {
            return new Torus(unmanagedPointer, autoDelete);
        }

        public unsafe double MajorRadius
        {
            get
            {
                double result = NativeMethods.TorusMajorRadius(GetImpObj());
                // GC.KeepAlive holds the wrapper reachable until the native read has returned;
                // every member below ends the same way.
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // Writing one radius does not touch the other on the managed side, and no relation
                // between the two is checked here.
                NativeMethods.TorusSetMajorRadius(GetImpObj(), value);
                GC.KeepAlive(this);
            }
        }

        public unsafe double MinorRadius
        {
            get
            {
                double result = NativeMethods.TorusMinorRadius(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeMethods.TorusSetMinorRadius(GetImpObj(), value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsOuterNormal
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int result;
                // The native bool is folded to 1 or 0 and compared with zero, so the property is
                // true only when native code returned true; each shape property below repeats
                // this.
                if (!NativeMethods.TorusIsOuterNormal(GetImpObj()))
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

        public unsafe bool IsLemon
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int result;
                // IsLemon, IsApple, IsVortex and IsDoughnut each ask native code one
                // classification question. They are not compared with each other here, so whether
                // several can be true at once is decided natively.
                if (!NativeMethods.TorusIsLemon(GetImpObj()))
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

        public unsafe bool IsApple
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int result;
                if (!NativeMethods.TorusIsApple(GetImpObj()))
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

        public unsafe bool IsVortex
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int result;
                if (!NativeMethods.TorusIsVortex(GetImpObj()))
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

        public unsafe bool IsDoughnut
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int result;
                if (!NativeMethods.TorusIsDoughnut(GetImpObj()))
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

        public unsafe bool IsDegenerate
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int result;
                // Degeneracy is reported as native code decides it, with no managed check of the
                // radii.
                if (!NativeMethods.TorusIsDegenerate(GetImpObj()))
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

        public unsafe bool IsHollow
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int result;
                if (!NativeMethods.TorusIsHollow(GetImpObj()))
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

        public unsafe void SetAnglesInU(double startAngle, double endAngle)
        {
            // Both angles are forwarded unchanged, with no managed-side check of their order or
            // range.
            NativeMethods.TorusSetAnglesInU(GetImpObj(), startAngle, endAngle);
            GC.KeepAlive(this);
        }

        public unsafe void SetAnglesInV(double startAngle, double endAngle)
        {
            NativeMethods.TorusSetAnglesInV(GetImpObj(), startAngle, endAngle);
            GC.KeepAlive(this);
        }

        public new Point3d[] IntersectWith(LinearEntity3d linearEntity)
        {
            // Declared new, so it is used only when the static type is Torus; it passes
            // Tolerance.Global, read at call time, to the tolerance-taking overload.
            Point3d[] result = IntersectWith(linearEntity, Tolerance.Global);
            GC.KeepAlive(this);
            return result;
        }
    }
}
