/*
 * Exposes a native two-dimensional NURBS curve to managed code. Each member fetches the typed
 * native pointer through GetImpObj and forwards to one NativeMethods call, and this class declares
 * no fields of its own. Queries return the native result unchanged. Operations that report success
 * either return that flag (DeleteFitPointAt, PurgeFitData) or hand it to Interop.CheckBool (the
 * FitKnotParameterization setter, DeleteControlPointAt). Overloads without a Tolerance read
 * Tolerance.Global and delegate to the tolerance-taking overloads of this partial class.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    [Wrapper("AcGeNurbCurve2d")]
    public sealed partial class NurbCurve2d : SplineEntity2d
    {
        /// <summary>
        /// Reinterprets the base class's pointer as the NURBS curve type, which is correct only if
        /// the wrapped native object really is one; the constructor and Create do not check this.
        /// </summary>
        internal unsafe AcGeNurbCurve2d* GetImpObj()
        {
            return (AcGeNurbCurve2d*)base.GetImpObj();
        }

        /// <summary>
        /// Private, so code outside the class obtains instances only through Create; the pointer
        /// and autoDelete flag go straight to the base constructor.
        /// </summary>
        private NurbCurve2d(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Hidden with new so that a caller receives a NurbCurve2d rather than the base type; the
        /// pointer is not validated here.
        /// </summary>
        public static new NurbCurve2d Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        {
            return new NurbCurve2d(unmanagedPointer, autoDelete);
        }

        public unsafe int NumFitPoints
        {
            get
            {
                int result = NativeMethods.NurbCurve2dNumFitPoints(GetImpObj());
                // GC.KeepAlive after the native call keeps this wrapper reachable until the call
                // has returned, so the collector cannot reclaim it while only its raw pointer is
                // in use.
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe int NumWeights
        {
            get
            {
                int result = NativeMethods.NurbCurve2dNumWeights(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe KnotParameterizationEnum FitKnotParameterization
        {
            set
            {
                byte result;
                // The enum value is cast straight to AcGe.KnotParameterization, so the managed and
                // native enums must share numeric values. A setter cannot return the success flag,
                // so it is mapped to 0 or 255 and handed to Interop.CheckBool.
                if (!NativeMethods.NurbCurve2dSetFitKnotParameterization(GetImpObj(), (AcGe.KnotParameterization)value))
                {
                    result = 0;
                }
                else
                {
                    result = byte.MaxValue;
                }
                byte b = result;
                Interop.CheckBool(b != 0);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool EvalMode
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int result;
                // The native bool is folded to 1 or 0 and compared with zero, so the property is
                // true exactly when native code returned true.
                if (!NativeMethods.NurbCurve2dEvalMode(GetImpObj()))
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

        public unsafe double GetWeightAt(int index)
        {
            // The index reaches native code with no range check on the managed side.
            double result = NativeMethods.NurbCurve2dGetWeightAt(GetImpObj(), index);
            GC.KeepAlive(this);
            return result;
        }

        public DoubleCollection GetParametersOfC1Discontinuity()
        {
            // Tolerance.Global is read at call time, so a change to the global tolerance changes
            // which parameters are reported.
            Tolerance global = Tolerance.Global;
            DoubleCollection result = GetParametersOfC1Discontinuity(global);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Same pattern as the C1 overload, delegating to the G1 overload that takes a Tolerance.
        /// </summary>
        public DoubleCollection GetParametersOfG1Discontinuity()
        {
            Tolerance global = Tolerance.Global;
            DoubleCollection result = GetParametersOfG1Discontinuity(global);
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DeleteFitPointAt(int index)
        {
            int result;
            // A failed deletion comes back as false here, whereas DeleteControlPointAt passes its
            // failure to Interop.CheckBool.
            if (!NativeMethods.NurbCurve2dDeleteFitPointAt(GetImpObj(), index))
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

        public void SetFitData(int degree, Point2dCollection fitPoints)
        {
            Tolerance global = Tolerance.Global;
            SetFitData(degree, fitPoints, global);
        }

        /// <summary>
        /// The tolerance is inserted before periodic, so the delegated overload's argument order
        /// differs from this signature.
        /// </summary>
        public void SetFitData(KnotCollection fitKnots, Point2dCollection fitPoints, Vector2d startTangent, Vector2d endTangent, [MarshalAs(UnmanagedType.U1)] bool periodic)
        {
            Tolerance global = Tolerance.Global;
            SetFitData(fitKnots, fitPoints, startTangent, endTangent, global, periodic);
            GC.KeepAlive(this);
        }

        public void SetFitData(Point2dCollection fitPoints, Vector2d startTangent, Vector2d endTangent)
        {
            Tolerance global = Tolerance.Global;
            SetFitData(fitPoints, startTangent, endTangent, global);
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool PurgeFitData()
        {
            int result;
            // Returns the native success flag rather than checking it.
            if (!NativeMethods.NurbCurve2dPurgeFitData(GetImpObj()))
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

        public unsafe void AddKnot(double newKnot)
        {
            NativeMethods.NurbCurve2dAddKnot(GetImpObj(), newKnot);
            GC.KeepAlive(this);
        }

        public unsafe void InsertKnot(double newKnot)
        {
            NativeMethods.NurbCurve2dInsertKnot(GetImpObj(), newKnot);
            GC.KeepAlive(this);
        }

        public unsafe void SetWeightAt(int index, double value)
        {
            NativeMethods.NurbCurve2dSetWeightAt(GetImpObj(), index, value);
            GC.KeepAlive(this);
        }

        public unsafe void SetEvaluateMode([MarshalAs(UnmanagedType.U1)] bool evaluateMode)
        {
            NativeMethods.NurbCurve2dSetEvalMode(GetImpObj(), evaluateMode);
            GC.KeepAlive(this);
        }

        public unsafe void JoinWith(NurbCurve2d curve)
        {
            // Both pointers are read before the call and both wrappers are kept alive afterwards,
            // because native code uses both objects during the join.
            AcGeNurbCurve2d* impObj = GetImpObj();
            AcGeNurbCurve2d* impObj2 = curve.GetImpObj();
            NativeMethods.NurbCurve2dJoinWith(impObj, impObj2);
            GC.KeepAlive(curve);
            GC.KeepAlive(this);
        }

        public unsafe void HardTrimByParams(double newStartParameter, double newEndParameter)
        {
            // The two parameters are passed without any managed-side check of their order or
            // range.
            NativeMethods.NurbCurve2dHardTrimByParams(GetImpObj(), newStartParameter, newEndParameter);
            GC.KeepAlive(this);
        }

        public unsafe void MakeRational(double weight)
        {
            NativeMethods.NurbCurve2dMakeRational(GetImpObj(), weight);
            GC.KeepAlive(this);
        }

        public unsafe void MakeClosed()
        {
            // MakeClosed, MakePeriodic, MakeNonPeriodic and MakeOpen each forward one call that
            // returns nothing, so their success cannot be seen from the return value.
            NativeMethods.NurbCurve2dMakeClosed(GetImpObj());
            GC.KeepAlive(this);
        }

        public unsafe void MakePeriodic()
        {
            NativeMethods.NurbCurve2dMakePeriodic(GetImpObj());
            GC.KeepAlive(this);
        }

        public unsafe void MakeNonPeriodic()
        {
            NativeMethods.NurbCurve2dMakeNonPeriodic(GetImpObj());
            GC.KeepAlive(this);
        }

        public unsafe void MakeOpen()
        {
            NativeMethods.NurbCurve2dMakeOpen(GetImpObj());
            GC.KeepAlive(this);
        }

        public unsafe void ElevateDegree(int plusDegree)
        {
            NativeMethods.NurbCurve2dElevateDegree(GetImpObj(), plusDegree);
            GC.KeepAlive(this);
        }

        public unsafe void DeleteControlPointAt(int index)
        {
            byte result;
            if (!NativeMethods.NurbCurve2dDeleteControlPointAt(GetImpObj(), index))
            {
                result = 0;
            }
            else
            {
                result = byte.MaxValue;
            }
            byte b = result;
            // CheckBool runs before GC.KeepAlive. If it does not return normally, the keep-alive
            // is skipped, but by then the native call has already finished.
            Interop.CheckBool(b != 0);
            GC.KeepAlive(this);
        }
    }
}
