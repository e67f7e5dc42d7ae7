/*
 * Wraps a native 2d circular arc pointer as a managed Curve2d, and Create builds the wrapper from
 * the pointer and its ownership flag.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>Managed wrapper of a native 2d circular arc; its parameter is the angle.</summary>
    [Wrapper("AcGeCircArc2d")]
    public sealed partial class CircularArc2d : Curve2d
    {
        internal unsafe AcGeCircArc2d* GetImpObj()
        {
            return (AcGeCircArc2d*)base.GetImpObj();
        }

        internal CircularArc2d(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// The new modifier hides the inherited static Create, so calls made through this type
        /// return a CircularArc2d.
        /// </summary>
        public static new CircularArc2d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new CircularArc2d(unmanagedPointer, autoDelete);
        }
    }
}
