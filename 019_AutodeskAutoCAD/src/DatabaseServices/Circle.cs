/*
 * Wraps a native circle object so managed code can read and change its geometry. The base class
 * holds the native pointer, and GetImpObj retypes it for the typed native calls. Radius,
 * Circumference and Diameter all read and write the same stored radius and only scale it on the
 * way in and out. Center and Normal go through the base ObjectGet and ObjectSet helpers by name
 * instead. Every numeric setter turns a nonzero native status into an exception.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Microsoft.VisualBasic.CompilerServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbCircle")]
    [TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<Circle>))]
    public class Circle : Curve
    {
        internal unsafe AcDbCircle* GetImpObj()
        {
            return (AcDbCircle*)base.GetImpObj();
        }

        /// <summary>
        /// Wraps an existing native object. autoDelete is marshaled as a one-byte boolean and
        /// passed to the base unchanged.
        /// </summary>
        protected internal Circle(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// Creates a fresh native circle by class name and passes true as autoDelete.
        /// </summary>
        public Circle()
            : base(NativeMethods.ObjectNew("AcDbCircle"), true)
        {
        }

        /// <summary>
        /// Builds the native object first through the parameterless constructor, then applies the
        /// three values in this order through the property setters, so a rejected radius surfaces
        /// as an exception from the constructor itself.
        /// </summary>
        public Circle(Point3d center, Vector3d normal, double radius)
            : this()
        {
            Center = center;
            Normal = normal;
            Radius = radius;
        }

        public Point3d Center { get => ObjectGet("Circle.Center", Point3d.Origin); set => ObjectSet("Circle.Center", value); }

        public Vector3d Normal { get => ObjectGet("Circle.Normal", Vector3d.ZAxis); set => ObjectSet("Circle.Normal", value); }

        [UnitType(UnitType.Distance)]
        [Category("Geometry")]
        public unsafe double Radius
        {
            get
            {
                double result = global::Module1.abjc(GetImpObj());
                // GC.KeepAlive keeps this wrapper reachable until the native call has returned,
                // because after GetImpObj only the raw pointer is in use.
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.abjb(GetImpObj(), value);
                // Zero means success; any other status is rethrown as a managed exception before
                // GC.KeepAlive is reached.
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        [Category("General")]
        [UnitType(UnitType.Distance)]
        public unsafe double Thickness
        {
            get
            {
                double result = global::Module1.abja(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.abiz(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        [UnitType(UnitType.Distance)]
        [Category("Geometry")]
        public unsafe double Circumference
        {
            get
            {
                // Derived from the stored radius on every read: a radius of 5 gives 5 * 2 * pi,
                // about 31.416.
                double result = global::Module1.abjc(GetImpObj()) * 2.0 * Math.PI;
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // Inverts the getter by dividing by 2π, so setting 31.416 stores a radius of about
                // 5; no circumference value is kept on its own.
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.abjb(GetImpObj(), value / 6.2831853071795862);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        [UnitType(UnitType.Distance)]
        [Category("Geometry")]
        public unsafe double Diameter
        {
            get
            {
                double result = global::Module1.abjc(GetImpObj()) * 2.0;
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // Halves the value before storing it as the radius, so a diameter of 10 stores 5
                // and reads back as 10.
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.abjb(GetImpObj(), value * 0.5);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }
    }
}
