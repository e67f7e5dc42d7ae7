/*
 * Wraps a native distance constraint so managed code can read how its distance is directed and the
 * id of its constrained line. Both getters call DistanceConstraintNativeMethods on the pointer
 * from GetImpObj and keep the wrapper alive across the call.
 */
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Runtime;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<DistanceConstraint>))]
    [Wrapper("AcDistanceConstraint")]
    public class DistanceConstraint : ExplicitConstraint
    {
        /// <summary>
        /// Values run from 0 to 3 in this order. DirectionType casts the native value by number, so
        /// the order must match the native enumeration.
        /// </summary>
        public enum DistanceDirectionType
        {
            NotDirected,
            FixedDirection,
            PerpendicularToLine,
            ParallelToLine
        }

        internal unsafe AcDistanceConstraint* GetImpObj()
        {
            return (AcDistanceConstraint*)((RXObject)this).GetImpObj();
        }

        protected internal DistanceConstraint(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        public unsafe DistanceDirectionType DirectionType
        {
            get
            {
                AcDistanceConstraint.DirectionType directionType = DistanceConstraintNativeMethods.GetDirectionType(GetImpObj());
                GC.KeepAlive(this);

                return (DistanceDirectionType)directionType;
            }
        }

        /// <summary>
        /// The property itself is not declared unsafe; the inner unsafe block limits pointer use to
        /// the native call.
        /// </summary>
        public uint ConstrainedLineId
        {
            get
            {
                unsafe
                {
                    uint result = DistanceConstraintNativeMethods.GetConstrainedLineId(GetImpObj());
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }
    }
}
