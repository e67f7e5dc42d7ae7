/*
 * Wraps a native radius or diameter constraint so managed code can read which measurement it
 * holds. It does this by casting the type value the native side returns for the pointer from
 * GetImpObj.
 */
using Autodesk.AutoCAD.ComponentModel;
using Autodesk.AutoCAD.Runtime;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcRadiusDiameterConstraint")]
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<RadiusDiameterConstraint>))]
    public class RadiusDiameterConstraint : ExplicitConstraint
    {
        /// <summary>
        /// Values run from 0 to 3 in order. ConstrType casts the native value by number, so native
        /// value 1 reads as CircleDiameter.
        /// </summary>
        public enum RadDiaConstrType
        {
            CircleRadius,
            CircleDiameter,
            MinorRadius,
            MajorRadius
        }

        internal unsafe AcRadiusDiameterConstraint* GetImpObj()
        {
            return (AcRadiusDiameterConstraint*)((RXObject)this).GetImpObj();
        }

        protected internal RadiusDiameterConstraint(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        public unsafe RadDiaConstrType ConstrType
        {
            get
            {
                AcRadiusDiameterConstraint.RadiusDiameterConstrType constrType = RadiusDiameterConstraintNativeMethods.GetConstrType(GetImpObj());
                GC.KeepAlive(this);

                return (RadDiaConstrType)constrType;
            }
        }
    }
}
