/*
 * Wraps the large radial dimension entity and exposes one value, JogAngle. Reads and writes go
 * straight through Native calls on the pointer from GetImpObj, and no managed copy of the angle is
 * kept.
 */
using System;
using System.Runtime;
using System.ComponentModel;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbRadialDimensionLarge")]
    [TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<DatabaseServices.RadialDimensionLarge>))]
    public class RadialDimensionLarge : Dimension
    {
        /// <summary>
        /// Same cast-and-hide pattern as the other wrappers: the base UnmanagedObject is read as an
        /// AcDbRadialDimensionLarge pointer.
        /// </summary>
        internal unsafe new AcDbRadialDimensionLarge* GetImpObj() { return (AcDbRadialDimensionLarge*)UnmanagedObject.ToPointer(); }
        protected internal RadialDimensionLarge(IntPtr unmanagedObjPtr, bool autoDelete)
            :
            base(unmanagedObjPtr, autoDelete)
        {
        }


        #region Managed Properties

        [Category("Lines & Arrows")]
        [UnitType(UnitType.AngleNotTransformed)]
        public unsafe double JogAngle
        {
            get
            {
                // The angle is returned exactly as native code stores it; the AngleNotTransformed
                // unit attribute does not change the number here.
                double res = Native.AcDbRadialDimensionLarge_getJogAngle(GetImpObj());
                GC.KeepAlive(this);

                return res;
            }
            set
            {
                // No range check happens on the managed side. A non-OK status from the native
                // setter goes to ThrowExceptionForErrorStatus, and GC.KeepAlive keeps the wrapper
                // alive across the call.
                Acad.ErrorStatus es = Native.AcDbRadialDimensionLarge_setJogAngle(GetImpObj(), value);
                if (es != Acad.ErrorStatus.OK)
                {
                    Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus((int)es);
                }
                GC.KeepAlive(this);
            }
        }
        #endregion  Managed Properties
    }
}
