using System;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>The members of Curve that the native half holds: its end points and closure.</summary>
    public abstract partial class Curve
    {
        public virtual unsafe Point3d StartPoint
        {
            get
            {
                Point3d point = NativeMethods.CurvePoint(GetImpObj(), true);
                GC.KeepAlive(this);
                return point;
            }
            set
            {
                int status = NativeMethods.CurveSetPoint(GetImpObj(), true, value);
                if (status != 0)
                    Interop.ThrowExceptionForErrorStatus(status);
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe Point3d EndPoint
        {
            get
            {
                Point3d point = NativeMethods.CurvePoint(GetImpObj(), false);
                GC.KeepAlive(this);
                return point;
            }
            set
            {
                int status = NativeMethods.CurveSetPoint(GetImpObj(), false, value);
                if (status != 0)
                    Interop.ThrowExceptionForErrorStatus(status);
                GC.KeepAlive(this);
            }
        }

        /// <summary>True when the curve is closed: made so, or ending where it starts.</summary>
        public unsafe bool Closed
        {
            get
            {
                bool closed = NativeMethods.CurveIsClosed(GetImpObj());
                GC.KeepAlive(this);
                return closed;
            }
        }

        /// <summary>The curve as a geometry curve: a line as a segment, a circle as a full arc.</summary>
        public unsafe Curve3d GetGeCurve(Tolerance tolerance)
        {
            IntPtr geCurve = NativeMethods.CurveGetGeCurve(GetImpObj());
            GC.KeepAlive(this);
            if (geCurve == IntPtr.Zero)
                Interop.ThrowExceptionForErrorStatus((int)ErrorStatus.NotImplementedYet);
            return Curve3d.Create(geCurve, true);
        }

        /// <summary>A new database curve for a geometry curve: a segment gives a line, a full arc a circle.</summary>
        public static unsafe Curve CreateFromGeCurve(Curve3d geCurve, Vector3d normal, Tolerance tolerance)
        {
            IntPtr curve = NativeMethods.CurveFromGeCurve(geCurve.GetImpObj());
            if (curve == IntPtr.Zero)
                Interop.ThrowExceptionForErrorStatus((int)ErrorStatus.NotImplementedYet);
            return (Curve)RXObject.Create(curve, true);
        }

        /// <summary>Takes the shape of a geometry curve of its own kind.</summary>
        public unsafe void SetFromGeCurve(Curve3d geCurve, Vector3d normal, Tolerance tolerance)
        {
            int status = NativeMethods.CurveSetFromGeCurve(GetImpObj(), geCurve.GetImpObj());
            if (status != 0)
                Interop.ThrowExceptionForErrorStatus(status);
            GC.KeepAlive(this);
        }
    }
}
