/*
 * Wraps the section entity. Most members are thin property pairs that read or write one native
 * value through the pointer from GetImpObj, pass a non-OK status to
 * Interop.ThrowExceptionForErrorStatus, and end with GC.KeepAlive so the wrapper outlives the
 * native call. Enum values cross the boundary by plain numeric casts between the managed and
 * native enums. Vertices can be reached in two ways: the obsolete NumVertices, GetVertices,
 * RemoveVertex and Vertices members call native code directly, while Boundary lazily builds one
 * SectionVertexCollection over this entity and caches it in m_boundary. Heights are read and
 * written per SectionHeight kind through Height and SetHeight.
 */
using System;
using System.Runtime;
using System.ComponentModel;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Wrapper for ObjectARX AcDbSection class
    /// </summary>
    [Wrapper("AcDbSection")]
    [TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<DatabaseServices.Section>))]
    public class Section : Entity
    {
        /// <summary>
        /// Cache for the Boundary view. It stays null until Boundary is first read; after that, the
        /// same instance is returned for the rest of this wrapper's lifetime.
        /// </summary>
        private IList<Geometry.Point3d> m_boundary;


#region Object Model Specific Methods
        /// <summary>
        /// Reads the base UnmanagedObject as an AcDbSection pointer; every native call in the class
        /// starts here.
        /// </summary>
        internal unsafe new AcDbSection* GetImpObj() { return (AcDbSection*)UnmanagedObject.ToPointer(); }

        /// <summary>
        /// Builds a wrapper around an existing native pointer. It does nothing beyond calling the
        /// constructor with the same two arguments.
        /// </summary>
        internal static Section Create(IntPtr unmanagedPointer, bool bAutoDelete)
        {
            return new Section(unmanagedPointer, bAutoDelete);
        }
        protected internal Section(IntPtr unmanagedPointer, bool autoDelete)
            :
            base(unmanagedPointer, autoDelete)
        {
        }
#endregion


#region Managed Properties
        [Category("Section Object")]
        public unsafe SectionState State
        {
            get
            {
                // The native enum is cast to SectionState by its numeric value, so both enums must
                // keep the same numbering. A native value with no managed member still comes back,
                // as an unnamed SectionState.
                AcDbSection.State res = Native.AcDbSection_getState(GetImpObj());
                GC.KeepAlive(this);
                return (SectionState)res;
            }
            set
            {
                // The cast runs the other way here, so an undefined SectionState number reaches
                // native code as is. Any rejection returns only as a non-OK status.
                Acad.ErrorStatus es = Native.AcDbSection_setState(GetImpObj(), (AcDbSection.State)value);
                if (es != Acad.ErrorStatus.OK)
                {
                    Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus((int)es);
                }
                GC.KeepAlive(this);
            }
        }
        [Category("Section Object")]
        public unsafe bool IsSlice
        {
            get
            {
                bool res = Native.AcDbSection_isSlice(GetImpObj());
                GC.KeepAlive(this);
                return res;
            }
            set
            {
                // The flag is written directly; whether native code accepts it is shown only
                // through the returned status.
                Acad.ErrorStatus es = Native.AcDbSection_setIsSlice(GetImpObj(), value);
                if (es != Acad.ErrorStatus.OK)
                {
                    Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus((int)es);
                }
                GC.KeepAlive(this);
            }
        }
        [Category("Section Object")]
        public unsafe double ThicknessDepth
        {
            get
            {
                double res = Native.AcDbSection_getThicknessDepth(GetImpObj());
                GC.KeepAlive(this);
                return res;
            }
            set
            {
                // Zero or negative depths are not filtered here. Whatever the native setter
                // refuses is reported only through its status.
                Acad.ErrorStatus es = Native.AcDbSection_setThicknessDepth(GetImpObj(), value);
                if (es != Acad.ErrorStatus.OK)
                {
                    Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus((int)es);
                }
                GC.KeepAlive(this);
            }
        }
        [Category("Section Object")]
        public unsafe bool HasJogs
        {
            get
            {
                // Read-only; the value is computed or stored on the native side and is not cached
                // here.
                bool res = Native.AcDbSection_getHasJogs(GetImpObj());
                GC.KeepAlive(this);
                return res;
            }
        }
        [Category("Section Object")]
        public unsafe string Name
        {
            get
            {
                // The native characters are copied into a new managed string, so the returned
                // value does not depend on the native buffer afterward. There is no setter, so the
                // name can only be read through this wrapper.
                string res = new string(Native.AcDbSection_NameConst_get(GetImpObj()));
                GC.KeepAlive(this);
                return res;
            }
        }
        [Category("Section Object")]
        public unsafe int IndicatorTransparency
        {
            get
            {
                int res = Native.AcDbSection_getIndicatorTransparency(GetImpObj());
                GC.KeepAlive(this);
                return res;
            }
            set
            {
                // Passed through unchanged; the managed side does not clamp the transparency to
                // any range.
                Acad.ErrorStatus es = Native.AcDbSection_setIndicatorTransparency(GetImpObj(), value);
                if (es != Acad.ErrorStatus.OK)
                {
                    Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus((int)es);
                }
                GC.KeepAlive(this);
            }
        }
        [Category("Section Object")]
        public unsafe Autodesk.AutoCAD.Colors.Color IndicatorFillColor
        {
            // Write-only: the class has no getter, so the fill color cannot be read back here. The
            // native object behind value is what gets passed.
            set
            {
                Acad.ErrorStatus es = Native.AcDbSection_setIndicatorFillColor(GetImpObj(), value.GetImpObj());
                if (es != Acad.ErrorStatus.OK)
                {
                    Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus((int)es);
                }
                GC.KeepAlive(this);
            }
        }

        #region Boundary Methods and Properties
        [Obsolete("Use Boundary property instead")]
        [Category("Geometry")]
        public unsafe int NumVertices
        {
            get
            {
                // Asks native code for the count on every read; nothing is cached on the managed
                // side.
                int res = Native.AcDbSection_getNumVertices(GetImpObj());
                GC.KeepAlive(this);
                return res;
            }
        }
        [Obsolete("Use Boundary property instead")]
        public unsafe void RemoveVertex(int nIndex)
        {
            // nIndex is not range-checked here. An out-of-range index is left to the native call
            // and its status.
            Acad.ErrorStatus es = Native.AcDbSection_removeVertex(GetImpObj(), nIndex);
            if (es != Acad.ErrorStatus.OK)
            {
                Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus((int)es);
            }
            GC.KeepAlive(this);
        }

        [Obsolete("Use Boundary property instead")]
        public unsafe void GetVertices(Geometry.Point3dCollection pts)
        {
            // The caller's collection is passed through its native object and the method returns
            // nothing, so results reach the caller through pts itself.
            Acad.ErrorStatus es = Native.AcDbSection_getVertices(GetImpObj(), pts.GetImpObj());
            if (es != Acad.ErrorStatus.OK)
            {
                Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus((int)es);
            }
            GC.KeepAlive(this);
        }

        [Obsolete("Use Boundary property instead")]
        public unsafe Autodesk.AutoCAD.Geometry.Point3dCollection Vertices
        {
            set
            {
                // Write-only: the whole vertex list is replaced in one native call from the
                // collection's native object.
                Acad.ErrorStatus es = Native.AcDbSection_setVertices(GetImpObj(), value.GetImpObj());
                if (es != Acad.ErrorStatus.OK)
                {
                    Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus((int)es);
                }
                GC.KeepAlive(this);
            }
        }

        public IList<Geometry.Point3d> Boundary
        {
            get
            {
                // Built on first read with this Section as its owner, then reused, so every read
                // of Boundary returns the same collection object.
                if (m_boundary == null)
                {
                    m_boundary = new SectionVertexCollection(this);
                }
                return m_boundary;
            }
        }
        #endregion

        public unsafe double Height(SectionHeight nHeightType)
        {
            // SectionHeight is cast to the native Height enum by number, so the two enums must
            // keep matching values.
            double res = Native.AcDbSection_getHeight(GetImpObj(), (AcDbSection.Height)nHeightType);
            GC.KeepAlive(this);
            return res;
        }
        public unsafe void SetHeight(SectionHeight nHeightType, double fHeight)
        {
            // Pairs with Height: the same cast picks which height kind is written, and a non-OK
            // status goes to ThrowExceptionForErrorStatus.
            Acad.ErrorStatus es = Native.AcDbSection_setHeight(GetImpObj(), (AcDbSection.Height)nHeightType, fHeight);
            if (es != Acad.ErrorStatus.OK)
            {
                Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus((int)es);
            }
            GC.KeepAlive(this);
        }

        [Category("Section Object")]
        public unsafe bool IsLiveSectionEnabled
        {
            get
            {
                bool res = Native.AcDbSection_isLiveSectionEnabled(GetImpObj());
                GC.KeepAlive(this);
                return res;
            }
            set
            {
                // The enabled flag is written as given; a refusal from native code returns only as
                // a non-OK status.
                Acad.ErrorStatus es = Native.AcDbSection_setLiveSectionEnabled(GetImpObj(), value);
                if (es != Acad.ErrorStatus.OK)
                {
                    Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus((int)es);
                }
                GC.KeepAlive(this);
            }
        }
        [Category("Geometry")]
        [UnitType(UnitType.Distance)]
        public unsafe double Elevation
        {
            get
            {
                double res = Native.AcDbSection_getElevation(GetImpObj());
                GC.KeepAlive(this);
                return res;
            }
            set
            {
                // The Distance unit attribute labels the value, but no conversion happens here;
                // the double is passed to native code as is.
                Acad.ErrorStatus es = Native.AcDbSection_setElevation(GetImpObj(), value);
                if (es != Acad.ErrorStatus.OK)
                {
                    Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus((int)es);
                }
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// TopPlane Property
        /// </summary>
        /// <remarks>
        /// This property specifies the distance between the section plane indicator line and top of the section, expressed in DrawingUnits.
        /// </remarks>
        [UnitType(UnitType.Distance)]
        [Category("Geometry")]
        public unsafe double TopPlane
        {
            get
            {
                double res = Native.AcDbSection_getTopPlane(GetImpObj());
                GC.KeepAlive(this);
                return res;
            }
            set
            {
                // No ordering against BottomPlane is checked on the managed side; any such rule is
                // enforced natively and reported through the status.
                Acad.ErrorStatus es = Native.AcDbSection_setTopPlane(GetImpObj(), value);
                if (es != Acad.ErrorStatus.OK)
                {
                    Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus((int)es);
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// BottomPlane Property
        /// </summary>
        /// <remarks>
        /// This property specifies the distance between the section plane indicator line and bottom of the section, expressed in DrawingUnits.
        /// </remarks>
        [Category("Geometry")]
        [UnitType(UnitType.Distance)]
        public unsafe double BottomPlane
        {
            get
            {
                double res = Native.AcDbSection_getBottomPlane(GetImpObj());
                GC.KeepAlive(this);
                return res;
            }
            set
            {
                Acad.ErrorStatus es = Native.AcDbSection_setBottomPlane(GetImpObj(), value);
                if (es != Acad.ErrorStatus.OK)
                {
                    Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus((int)es);
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// SectionPlaneOffset Property
        /// </summary>
        /// <remarks>
        /// If set to non zero value, this property represents the distance between the section plane and the midpoint of the section indicator line.
        /// </remarks>
        [Category("Section Object")]
        public unsafe double SectionPlaneOffset
        {
            get
            {
                double res = Native.AcDbSection_getSectionPlaneOffset(GetImpObj());
                GC.KeepAlive(this);
                return res;
            }
            set
            {
                // Zero is passed through like any other value; the setter gives it no special
                // handling of its own.
                Acad.ErrorStatus es = Native.AcDbSection_setSectionPlaneOffset(GetImpObj(), value);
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
