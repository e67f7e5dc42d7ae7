/*
 * Exposes the text, layout and zero-suppression settings of a native dimension object to managed
 * code. Every member fetches the typed native pointer through GetImpObj, makes one native call,
 * and then calls GC.KeepAlive so the wrapper stays reachable while that raw pointer is in use.
 * Getters return the native value directly or cast it to a managed enum. Setters and action
 * methods check the returned status and convert any nonzero value into an exception through
 * Interop.ThrowExceptionForErrorStatus, so a failing call never returns normally.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Data.Common;
using Microsoft.VisualBasic.CompilerServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbDimension")]
    [TypeDescriptionProvider(typeof(Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider<Dimension>))]
    public abstract partial class Dimension : Entity
    {
        /// <summary>
        /// Reinterprets the base pointer as a dimension pointer. The pointer is only valid while
        /// this wrapper is alive, which is why each member below follows its native call with
        /// GC.KeepAlive.
        /// </summary>
        internal unsafe AcDbDimension* GetImpObj()
        {
            return (AcDbDimension*)base.GetImpObj();
        }

        /// <summary>
        /// The class is abstract, so this constructor is reached from derived wrappers. They pass
        /// an existing native pointer and the autoDelete flag, marshaled as one byte, on to Entity.
        /// </summary>
        protected internal Dimension(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        /// <summary>
        /// The native call returns nothing that is inspected here, so this method cannot raise an
        /// error-status exception.
        /// </summary>
        public unsafe void ResetTextDefinedSize()
        {
            global::Module1.acjn(GetImpObj());
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Write-only property: the vector is split into its X and Y components for the native
        /// call, and no status comes back to check.
        /// </summary>
        public unsafe Vector2d TextDefinedSize
        {
            set
            {
                global::Module1.acjl(GetImpObj(), value.X, value.Y);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Both accessors marshal the boolean as a single byte (U1) across the native boundary.
        /// </summary>
        public unsafe bool UsingDefaultTextPosition
        {
            [return: MarshalAs(UnmanagedType.U1)]
            [Category("Geometry")]
            get
            {
                bool result = global::Module1.acji(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Zero means the native side accepted the value; anything else becomes an
                // exception and GC.KeepAlive is skipped on that path.
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acjh(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        [UnitType(UnitType.Distance)]
        public unsafe double Elevation
        {
            [Category("Geometry")]
            get
            {
                // Returned as the raw native double, with no conversion on the managed side.
                double result = global::Module1.acje(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acjd(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        public unsafe string DimensionText
        {
            [Category("Text")]
            get
            {
                // text starts as null so the finally block has a defined value to pass even if the
                // native fetch throws before assigning it.
                char* text = null;
                string result;
                try
                {
                    text = global::Module1.vpu(GetImpObj());
                    // The conversion runs inside the try, so the native buffer is still held while
                    // it is read and is released only afterwards.
                    result = global::Module1.WcharToString(text);
                    GC.KeepAlive(this);
                }
                finally
                {
                    // Runs on both the success and the exception path, so the buffer returned by
                    // the native fetch is handed back in either case.
                    global::Module1.wwa((void*)text);
                }
                return result;
            }
            set
            {
                // Unlike the other setters, the string goes through
                // NativeMethods.DimensionSetText, which returns a plain int status; that status is
                // checked the same way and needs no enum cast.
                int status = NativeMethods.DimensionSetText(GetImpObj(), value);
                if (status != 0)
                {
                    Interop.ThrowExceptionForErrorStatus(status);
                }
                GC.KeepAlive(this);
            }
        }

        [UnitType(UnitType.AngleNotTransformed)]
        public unsafe double TextRotation
        {
            [Category("Text")]
            get
            {
                // Passed straight through as a double, like Elevation, with no unit conversion in
                // this wrapper.
                double result = global::Module1.acja(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.aciz(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        public unsafe AttachmentPoint TextAttachment
        {
            [Category("Geometry")]
            get
            {
                // The native AcDbMText.AttachmentPoint and the managed AttachmentPoint are
                // converted by plain casts in both directions. The two enums must therefore keep
                // the same numeric value for each member, and a native value with no managed
                // member comes back as an unnamed enum value.
                AcDbMText.AttachmentPoint attachmentPoint = global::Module1.aciw(GetImpObj());
                GC.KeepAlive(this);
                return (AttachmentPoint)attachmentPoint;
            }
            set
            {
                // The reverse cast has the same rule: the managed member's numeric value is what
                // the native side receives.
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.aciv(GetImpObj(), (AcDbMText.AttachmentPoint)value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        public unsafe LineSpacingStyle TextLineSpacingStyle
        {
            [Category("Misc")]
            get
            {
                // Same cast-based conversion as TextAttachment, here between AcDb.LineSpacingStyle
                // and the managed LineSpacingStyle, so their numeric values must line up too.
                AcDb.LineSpacingStyle lineSpacingStyle = global::Module1.aciu(GetImpObj());
                GC.KeepAlive(this);
                return (LineSpacingStyle)lineSpacingStyle;
            }
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acit(GetImpObj(), (AcDb.LineSpacingStyle)value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        [UnitType(UnitType.Unitless)]
        public unsafe double TextLineSpacingFactor
        {
            [Category("Misc")]
            get
            {
                // A plain double passed through unchanged; any range check happens in the native
                // setter and shows up only as a nonzero status.
                double result = global::Module1.acis(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acir(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        public unsafe void SetDimstyleData(DimStyleTableRecord style)
        {
            // style is dereferenced before any native call, so a null argument throws from
            // style.GetImpObj instead of reaching native code. Its native pointer is passed
            // alongside this dimension's.
            ErrorStatus errorStatus = (ErrorStatus)global::Module1.acip(GetImpObj(), style.GetImpObj());
            if (errorStatus != 0)
            {
                Interop.ThrowExceptionForErrorStatus((int)errorStatus);
            }
            GC.KeepAlive(this);
        }

        [UnitType(UnitType.AngleNotTransformed)]
        public unsafe double HorizontalRotation
        {
            [Category("Geometry")]
            get
            {
                double result = global::Module1.acio(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acin(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        public unsafe void RecomputeDimensionBlock([MarshalAs(UnmanagedType.U1)] bool forceUpdate)
        {
            // forceUpdate is marshaled as a one-byte boolean and handed straight to the native
            // call; the only result is a status, checked like the setters.
            ErrorStatus errorStatus = (ErrorStatus)global::Module1.acij(GetImpObj(), forceUpdate);
            if (errorStatus != 0)
            {
                Interop.ThrowExceptionForErrorStatus((int)errorStatus);
            }
            GC.KeepAlive(this);
        }

        public unsafe void GenerateLayout()
        {
            // Takes no arguments and reports only a status; a nonzero value raises an exception.
            ErrorStatus errorStatus = (ErrorStatus)global::Module1.acii(GetImpObj());
            if (errorStatus != 0)
            {
                Interop.ThrowExceptionForErrorStatus((int)errorStatus);
            }
            GC.KeepAlive(this);
        }

        public unsafe void RemoveTextField()
        {
            // Same shape as GenerateLayout: one native call, and its status is the only outcome.
            ErrorStatus errorStatus = (ErrorStatus)global::Module1.acig(GetImpObj());
            if (errorStatus != 0)
            {
                Interop.ThrowExceptionForErrorStatus((int)errorStatus);
            }
            GC.KeepAlive(this);
        }

        public unsafe void FieldToMText(MText dimMText)
        {
            // The MText's native pointer is passed together with this dimension's. A null dimMText
            // therefore throws from its GetImpObj before the native call runs.
            ErrorStatus errorStatus = (ErrorStatus)global::Module1.acif(GetImpObj(), dimMText.GetImpObj());
            if (errorStatus != 0)
            {
                Interop.ThrowExceptionForErrorStatus((int)errorStatus);
            }
            GC.KeepAlive(this);
        }

        public unsafe void FieldFromMText(MText dimMText)
        {
            // Same argument pattern and error handling as FieldToMText, but through its own native
            // call.
            ErrorStatus errorStatus = (ErrorStatus)global::Module1.acie(GetImpObj(), dimMText.GetImpObj());
            if (errorStatus != 0)
            {
                Interop.ThrowExceptionForErrorStatus((int)errorStatus);
            }
            GC.KeepAlive(this);
        }

        public unsafe bool DynamicDimension
        {
            [return: MarshalAs(UnmanagedType.U1)]
            [Category("Misc")]
            get
            {
                // Same one-byte boolean marshaling as UsingDefaultTextPosition, through a separate
                // native getter and setter.
                bool result = global::Module1.acid(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acic(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The zero-suppression flags from here on are virtual, so derived dimension wrappers can
        /// replace them. Each one has its own native getter and setter.
        /// </summary>
        public virtual unsafe bool SuppressAngularLeadingZeros
        {
            [Category("Primary Units")]
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.achl(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Each flag's setter checks its status separately, so setting several flags is not
                // atomic: if a later one fails, the earlier ones have already been applied.
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acgp(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe bool SuppressAngularTrailingZeros
        {
            [Category("Primary Units")]
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.achk(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acgo(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe bool SuppressLeadingZeros
        {
            [Category("Primary Units")]
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.achj(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acgn(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe bool SuppressTrailingZeros
        {
            [Category("Primary Units")]
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.achi(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acgm(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe bool SuppressZeroFeet
        {
            [Category("Primary Units")]
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.achh(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acgl(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe bool SuppressZeroInches
        {
            [Category("Primary Units")]
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.achg(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acgk(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The Alt flags have the same shape as the primary-unit flags above, but they call their
        /// own native functions rather than reusing the primary ones.
        /// </summary>
        public virtual unsafe bool AltSuppressLeadingZeros
        {
            [Category("Alternate Units")]
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.achz(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acgz(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe bool AltSuppressTrailingZeros
        {
            [Category("Alternate Units")]
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.achy(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acgy(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe bool AltSuppressZeroFeet
        {
            [Category("Alternate Units")]
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.achx(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acgx(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe bool AltSuppressZeroInches
        {
            [Category("Alternate Units")]
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.achw(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acgw(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Four tolerance flags for alternate units come first, then four for primary units. All
        /// eight follow the same get, status-check and KeepAlive pattern.
        /// </summary>
        public virtual unsafe bool AltToleranceSuppressLeadingZeros
        {
            [Category("Tolerances")]
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.achv(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acgv(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe bool AltToleranceSuppressTrailingZeros
        {
            [Category("Tolerances")]
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.achu(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acgu(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe bool AltToleranceSuppressZeroFeet
        {
            [Category("Tolerances")]
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.acht(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acgt(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe bool AltToleranceSuppressZeroInches
        {
            [Category("Tolerances")]
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.achs(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acgs(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Primary-unit tolerance flags, each with its own native getter and setter, separate from
        /// the non-tolerance SuppressLeadingZeros pair.
        /// </summary>
        public virtual unsafe bool ToleranceSuppressLeadingZeros
        {
            [Category("Tolerances")]
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.achf(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acgj(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe bool ToleranceSuppressTrailingZeros
        {
            [Category("Tolerances")]
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.ache(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acgi(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe bool ToleranceSuppressZeroFeet
        {
            [Category("Tolerances")]
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.achd(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acgh(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe bool ToleranceSuppressZeroInches
        {
            [Category("Tolerances")]
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = global::Module1.achc(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ErrorStatus errorStatus = (ErrorStatus)global::Module1.acgg(GetImpObj(), value);
                if (errorStatus != 0)
                {
                    Interop.ThrowExceptionForErrorStatus((int)errorStatus);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Read-only and virtual. The native CenterMarkType is cast to DimensionCenterMarkType, so
        /// the two enums must keep matching numeric values.
        /// </summary>
        public virtual unsafe DimensionCenterMarkType CenterMarkType
        {
            [Category("Lines & Arrows")]
            get
            {
                AcDbDimension.CenterMarkType centerMarkType = global::Module1.achr(GetImpObj());
                GC.KeepAlive(this);
                return (DimensionCenterMarkType)centerMarkType;
            }
        }

        /// <summary>
        /// Read-only and virtual; the native double is returned as-is with no scaling.
        /// </summary>
        [UnitType(UnitType.Unitless)]
        public virtual unsafe double CenterMarkSize
        {
            [Category("Lines & Arrows")]
            get
            {
                double result = global::Module1.achq(GetImpObj());
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
