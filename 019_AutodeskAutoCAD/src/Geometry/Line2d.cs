/*
 * Binds a native line pointer to the managed type; the constructor and Create pass the pointer and
 * autoDelete flag unchanged to the LinearEntity2d base.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>Managed wrapper of an unbounded 2d line.</summary>
    [Wrapper("AcGeLine2d")]
    public sealed partial class Line2d : LinearEntity2d
    {
        internal unsafe AcGeLine2d* GetImpObj()
        {
            return (AcGeLine2d*)base.GetImpObj();
        }

        internal Line2d(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// LinearEntity2d.Create calls this when the native type is kLine2d.
        /// </summary>
        public static new Line2d Create(IntPtr unmanagedPointer, bool autoDelete)
        {
            return new Line2d(unmanagedPointer, autoDelete);
        }
    }
}
