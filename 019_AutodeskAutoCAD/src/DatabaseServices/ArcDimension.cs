/*
 * Exposes the arc dimension entity's native values as managed properties. Each accessor takes the
 * typed native pointer from GetImpObj, calls one Native function with it, and returns or checks
 * the result. The one setter passes any status other than OK to
 * Interop.ThrowExceptionForErrorStatus before GC.KeepAlive runs. ArcSymbolType is the only
 * writable value; ArcStartParam, ArcEndParam, IsPartial and HasLeader are read-only.
 */
using System;
using System.Runtime;
using System.ComponentModel;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Wrapper for ObjectARX AcDbArcDimension class
    /// </summary>
    [Wrapper("AcDbArcDimension")]
    [TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<DatabaseServices.ArcDimension>))]
    public class ArcDimension : Dimension
    {
#region Object Model Specific Methods
        /// <summary>
        /// Reads the base wrapper's UnmanagedObject pointer as an AcDbArcDimension pointer. The new
        /// modifier hides the base GetImpObj, so calls made inside this class get the narrower
        /// pointer type.
        /// </summary>
        internal unsafe new AcDbArcDimension* GetImpObj() { return (AcDbArcDimension*)UnmanagedObject.ToPointer(); }
        /// <summary>
        /// Passes both arguments unchanged to Dimension; the class keeps no state of its own.
        /// </summary>
        protected internal ArcDimension(IntPtr unmanagedObjPtr, bool autoDelete)
            :
            base(unmanagedObjPtr, autoDelete)
        {
        }
#endregion


#region Managed Properties
        [UnitType(UnitType.AngleNotTransformed)]
        [Category("Geometry")]
        public unsafe double ArcStartParam
        {
            get
            {
                double res = Native.AcDbArcDimension_getArcStartParam(GetImpObj());
                // Keeps the wrapper reachable until the native call has returned, so it cannot be
                // collected while the raw pointer taken from it is still in use.
                GC.KeepAlive(this);
                return res;
            }

        }
        [UnitType(UnitType.AngleNotTransformed)]
        [Category("Geometry")]
        public unsafe double ArcEndParam
        {
            get
            {
                // Read-only: like ArcStartParam, the value comes straight from native code on each
                // read and is not cached.
                double res = Native.AcDbArcDimension_getArcEndParam(GetImpObj());
                GC.KeepAlive(this);
                return res;
            } 
        }
        [Category("Text")]
        public unsafe int ArcSymbolType
        {
            get
            {
                int res = Native.AcDbArcDimension_ArcSymbolType_get(GetImpObj());
                GC.KeepAlive(this);
                return res;
            }
            set
            {
                // The value goes to native code unchecked. Any range rule for the symbol type is
                // enforced there and shows up here only as a non-OK status.
                Acad.ErrorStatus es = Native.AcDbArcDimension_ArcSymbolType_set(GetImpObj(), value);
                if (es != Acad.ErrorStatus.OK)
                {
                    Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus((int)es);
                }
                GC.KeepAlive(this);
            }
        }
        [Category("Misc")]
        public unsafe bool IsPartial
        {
            get
            {
                // Read fresh from the native object on each access; there is no setter, so the
                // flag can't be changed through this wrapper.
                bool res = Native.AcDbArcDimension_isPartial(GetImpObj());
                GC.KeepAlive(this);
                return res;
            }

        }
        [Category("Misc")]
        public unsafe bool HasLeader
        {
            get
            {
                bool res = Native.AcDbArcDimension_hasLeader(GetImpObj());
                GC.KeepAlive(this);
                return res;
            }
        }
        #endregion
    }
}
