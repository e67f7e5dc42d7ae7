/*
 * Wraps a native line object for managed code, either creating a new native line or adopting an
 * existing pointer. The endpoint properties reuse the base Curve accessors and only add getters
 * carrying a Category attribute. Thickness talks to the native object directly and turns a nonzero
 * status into an exception.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbLine")]
    [TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<Line>))]
    public class Line : Curve
    {
        internal unsafe AcDbLine* GetImpObj()
        {
            return (AcDbLine*)base.GetImpObj();
        }

        protected internal Line(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// Creates a fresh native line by class name and passes true as autoDelete.
        /// </summary>
        public Line()
            : base(NativeMethods.ObjectNew("AcDbLine"), true)
        {
        }

        /// <summary>
        /// Creates the native line first, then sets the start point before the end point through
        /// the inherited setters.
        /// </summary>
        public Line(Point3d pointer1, Point3d pointer2)
            : this()
        {
            StartPoint = pointer1;
            EndPoint = pointer2;
        }

        /// <summary>
        /// Overriding only the getter keeps Curve's setter in place, which the constructor above
        /// relies on.
        /// </summary>
        public override Point3d StartPoint
        {
            [Category("Geometry")]
            get
            {
                return base.StartPoint;
            }
        }

        public override Point3d EndPoint
        {
            [Category("Geometry")]
            get
            {
                return base.EndPoint;
            }
        }

        [UnitType(UnitType.Distance)]
        public unsafe double Thickness
        {
            [Category("General")]
            get
            {
                double result = global::Module1.adda(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // A nonzero status from the native setter becomes an exception; GC.KeepAlive keeps
                // this wrapper reachable through the call.
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.adcz(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }
    }
}
