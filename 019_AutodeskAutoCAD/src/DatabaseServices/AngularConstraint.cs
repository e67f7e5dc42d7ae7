/*
 * Wraps a native angle constraint so managed code can read which angular sector it measures and
 * get or set an angle multiplier. Instance calls fetch the native pointer through GetImpObj, call
 * AngleConstraintNativeMethods, then keep the wrapper alive until the call is done.
 */
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Runtime;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcAngleConstraint")]
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<AngularConstraint>))]
    public class AngularConstraint : ExplicitConstraint
    {
        /// <summary>
        /// Members take the implicit values 0 to 3. SectorType casts the native value by number, so
        /// this order must match the native enumeration.
        /// </summary>
        public enum AngularSectorType
        {
            ParallelAntiClockwise,
            AntiParallelClockwise,
            ParallelClockwise,
            AntiParallelAntiClockwise
        }

        internal unsafe AcAngleConstraint* GetImpObj()
        {
            return (AcAngleConstraint*)((RXObject)this).GetImpObj();
        }

        protected internal AngularConstraint(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        public unsafe AngularSectorType SectorType
        {
            get
            {
                AcAngleConstraint.SectorType sectorType = AngleConstraintNativeMethods.GetSectorType(GetImpObj());
                GC.KeepAlive(this);

                return (AngularSectorType)sectorType;
            }
        }

        /// <summary>
        /// This is static and passes no constraint pointer, so the multiplier is not tied to any
        /// one instance.
        /// </summary>
        public static void SetAngleMultiplier(double multiplier)
        {
            AngleConstraintNativeMethods.SetAngleMultiplier(multiplier);
        }

        public static double AngleMultiplier()
        {
            return AngleConstraintNativeMethods.GetAngleMultiplier();
        }
    }
}
