/*
 * Wraps a native text entity for managed callers. Each property and method casts the base class's
 * native pointer to the text type and calls a matching native function. Setters and
 * ConvertFieldToText turn a nonzero native status into an exception. Justify is built only from
 * HorizontalMode and VerticalMode: its getter reads both modes and maps the pair to one
 * AttachmentPoint, and its setter splits an AttachmentPoint back into the two modes and writes
 * them one after the other. Position and TextString go through the keyed ObjectGet/ObjectSet
 * helpers instead of the dedicated native functions that the other members use.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.DBText, acdbmgd]], acdbmgd")]
[Wrapper("AcDbText")]
public class DBText : Entity
{
    /// <summary>
    /// Reinterprets the base class's pointer as the native text type. Every native call in this
    /// class passes this pointer, so it must point to a text object for those calls to be
    /// meaningful.
    /// </summary>
    internal unsafe AcDbText* GetImpObj()
    {
        return (AcDbText*)base.GetImpObj();
    }

    /// <summary>
    /// Wraps an existing native object instead of creating one. The pointer and the autoDelete flag
    /// go unchanged to the base constructor.
    /// </summary>
    protected internal DBText(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        : base(unmanagedObjPtr, autoDelete)
    {
    }

    /// <summary>
    /// Creates a new native object by type name and passes true for autoDelete. Its properties
    /// start at whatever values the native side gives a new text object.
    /// </summary>
    public DBText()
        : base(NativeMethods.ObjectNew("AcDbText"), true)
    {
    }

    /// <summary>
    /// Goes through the base class's string-keyed helpers rather than a dedicated native call.
    /// Point3d.Origin is passed as the getter's second argument.
    /// </summary>
    public Point3d Position { get => ObjectGet("DBText.Position", Point3d.Origin); set => ObjectSet("DBText.Position", value); }

    /// <summary>
    /// Uses the same keyed helpers as Position, with string.Empty as the getter's second argument.
    /// </summary>
    public string TextString { get => ObjectGet("DBText.TextString", string.Empty); set => ObjectSet("DBText.TextString", value); }

    public unsafe bool IsDefaultAlignment
    {
        [Category("Geometry")]
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            // Read-only. There is no setter here, so the value can change only through native-side
            // changes, such as changes to the alignment modes.
            bool result = NativeMethods.TextIsDefaultAlignment(GetImpObj());
            // Only a raw pointer reaches the native call, so nothing else keeps this wrapper
            // reachable while it runs. KeepAlive holds the wrapper reachable until the call has
            // returned. The same pattern follows every native call in this class.
            GC.KeepAlive(this);
            return result;
        }
    }

    [Category("Text")]
    ///<summary>
    ///	<para>Gets or sets the thickness of the text.</para>
    ///</summary>
    [UnitType(UnitType.Distance)]
    public unsafe double Thickness
    {
        get
        {
            // Returns the native value directly. Unlike the setter, the getter has no status to
            // check.
            double result = NativeMethods.TextGetThickness(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
        set
        {
            // The native setter returns a status code, and it is cast to int so that zero can be
            // tested as success. Any other value means the native side refused the change.
            int num = (int)NativeMethods.TextSetThickness(GetImpObj(), value);
            if (num != 0)
            {
                // Turns the nonzero status into a managed exception. Control never reaches the
                // KeepAlive below on this path.
                Interop.ThrowExceptionForErrorStatus(num);
            }

            GC.KeepAlive(this);
        }
    }

    [Category("Text")]
    ///<summary>
    ///<para>Gets or sets the angle at which the text is oblique, in radians.</para>
    ///</summary>
    [UnitType(UnitType.AngleNotTransformed)]
    public unsafe double Oblique
    {
        get
        {
            // The value is passed through in radians, as the native side holds it, with no
            // conversion here.
            double result = NativeMethods.TextGetOblique(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
        set
        {
            // Same status pattern as Thickness. A rejected oblique angle surfaces as an exception
            // and the managed side keeps no copy of the value.
            int num = (int)NativeMethods.TextSetOblique(GetImpObj(), value);
            if (num != 0)
            {
                Interop.ThrowExceptionForErrorStatus(num);
            }

            GC.KeepAlive(this);
        }
    }

    [UnitType(UnitType.Angle)]
    [Category("Text")]
    ///<summary>
    ///<para>Gets or sets the rotation angle for the text in radians counter-clockwise from the X axis.</para>
    ///</summary>
    public unsafe double Rotation
    {
        get
        {
            // Reads the rotation straight from the native object. Nothing is cached, so each read
            // makes a fresh native call.
            double result = NativeMethods.TextGetRotation(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
        set
        {
            // Whatever the native side accepts is stored. No range check or normalisation of the
            // angle happens on the managed side.
            int num = (int)NativeMethods.TextSetRotation(GetImpObj(), value);
            if (num != 0)
            {
                Interop.ThrowExceptionForErrorStatus(num);
            }

            GC.KeepAlive(this);
        }
    }

    [Category("Text")]
    ///<summary>
    ///<para>Gets or sets the text height.</para>
    ///</summary>
    [UnitType(UnitType.Distance)]
    public unsafe double Height
    {
        get
        {
            // Read straight from the native object with no unit conversion.
            double result = NativeMethods.TextGetHeight(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
        set
        {
            // Any limit on the height is enforced only by the native side, and a violation reaches
            // the caller through the status check below.
            int num = (int)NativeMethods.TextSetHeight(GetImpObj(), value);
            if (num != 0)
            {
                Interop.ThrowExceptionForErrorStatus(num);
            }

            GC.KeepAlive(this);
        }
    }

    [Category("Text")]
    ///<summary>
    ///<para>Gets or sets the width factor.</para>
    ///</summary>
    [UnitType(UnitType.Unitless)]
    public unsafe double WidthFactor
    {
        get
        {
            // Unitless, so the value passes through unchanged in both directions.
            double result = NativeMethods.TextGetWidthFactor(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
        set
        {
            // Like the other setters, there is no managed validation; a nonzero native status is
            // the only failure path.
            int num = (int)NativeMethods.TextSetWidthFactor(GetImpObj(), value);
            if (num != 0)
            {
                Interop.ThrowExceptionForErrorStatus(num);
            }

            GC.KeepAlive(this);
        }
    }

    ///<summary>
    ///<para> Gets or sets whether or not the text is mirrored in the X axis.</para>
    ///</summary>
    public unsafe bool IsMirroredInX
    {
        [Category("Misc")]
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            // The getter's return value is marshalled as a one-byte bool to match the native call.
            bool result = NativeMethods.TextIsMirroredInX(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            // The bool argument is marshalled as one byte, as the param attribute above declares.
            // A nonzero status throws.
            int num = (int)NativeMethods.TextSetMirroredInX(GetImpObj(), value);
            if (num != 0)
            {
                Interop.ThrowExceptionForErrorStatus(num);
            }

            GC.KeepAlive(this);
        }
    }

    ///<summary>
    ///<para>Gets or sets whether or not the text is mirrored in the Y axis.</para>
    ///</summary>
    public unsafe bool IsMirroredInY
    {
        [Category("Misc")]
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            // Same one-byte bool marshalling as IsMirroredInX.
            bool result = NativeMethods.TextIsMirroredInY(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            // Works independently of IsMirroredInX. Setting one mirror flag does not touch the
            // other in this code.
            int num = (int)NativeMethods.TextSetMirroredInY(GetImpObj(), value);
            if (num != 0)
            {
                Interop.ThrowExceptionForErrorStatus(num);
            }

            GC.KeepAlive(this);
        }
    }

    ///<summary>
    ///<para>Gets or sets the horizontal mode.</para>
    ///</summary>
    public unsafe TextHorizontalMode HorizontalMode
    {
        [Category("Geometry")]
        get
        {
            // A plain numeric cast from the native enum. The mapping holds only while the managed
            // and native members share the same underlying values.
            var result = (TextHorizontalMode)NativeMethods.TextGetHorizontalMode(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
        set
        {
            // The reverse numeric cast. A value outside the named managed members is still passed
            // through, and only the native status can reject it.
            int num = (int)NativeMethods.TextSetHorizontalMode(GetImpObj(), (AcDb.TextHorzMode)value);
            if (num != 0)
            {
                Interop.ThrowExceptionForErrorStatus(num);
            }

            GC.KeepAlive(this);
        }
    }

    ///<summary>
    ///<para>Gets or sets the vertical mode.</para>
    ///</summary>
    public unsafe TextVerticalMode VerticalMode
    {
        [Category("Text")]
        get
        {
            // Numeric cast, as in HorizontalMode. Justify relies on this value matching one of the
            // four vertical members it tests.
            var result = (TextVerticalMode)NativeMethods.TextGetVerticalMode(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
        set
        {
            // Written separately from HorizontalMode. Justify's setter calls this after
            // HorizontalMode, so the two writes are not one atomic step.
            int num = (int)NativeMethods.TextSetVerticalMode(GetImpObj(), (AcDb.TextVertMode)value);
            if (num != 0)
            {
                Interop.ThrowExceptionForErrorStatus(num);
            }

            GC.KeepAlive(this);
        }
    }

    ///<summary>
    ///<para>Runs a spell check on the DBText object.</para>
    ///</summary>
    public unsafe int CorrectSpelling()
    {
        // Returns the native int as is. There is no status check or exception here, unlike the
        // void method below.
        int result = NativeMethods.TextCorrectSpelling(GetImpObj());
        GC.KeepAlive(this);
        return result;
    }

    ///<summary>
    ///<para> Converts the fields in the object to plain text.</para>
    ///</summary>
    public unsafe void ConvertFieldToText()
    {
        // Has no return value, so the native status is the only feedback. A nonzero status throws.
        int num = (int)NativeMethods.TextConvertFieldToText(GetImpObj());
        if (num != 0)
        {
            Interop.ThrowExceptionForErrorStatus(num);
        }

        GC.KeepAlive(this);
    }


    ///<summary>
    ///<para>Gets or sets the justification, combining the horizontal and vertical modes.</para>
    ///</summary>
    public AttachmentPoint Justify
    {
        [Category("Text")]
        get
        {
            // The fallback result. It is returned when the vertical mode matches none of the four
            // tested values, or when the horizontal mode matches none of the six cases.
            var result = AttachmentPoint.BaseAlign;
            // Read once into a local, so the if-chain below costs one native call for the vertical
            // mode.
            TextVerticalMode verticalMode = VerticalMode;
            if (verticalMode == TextVerticalMode.TextBase)
            {
                // Each branch reads HorizontalMode once more, so a full read of Justify makes two
                // native calls.
                switch (HorizontalMode)
                {
                    case TextHorizontalMode.TextLeft:
                        result = AttachmentPoint.BaseLeft;
                        break;
                    case TextHorizontalMode.TextCenter:
                        result = AttachmentPoint.BaseCenter;
                        break;
                    case TextHorizontalMode.TextRight:
                        result = AttachmentPoint.BaseRight;
                        break;
                    case TextHorizontalMode.TextAlign:
                        result = AttachmentPoint.BaseAlign;
                        break;
                    case TextHorizontalMode.TextMid:
                        result = AttachmentPoint.BaseMid;
                        break;
                    case TextHorizontalMode.TextFit:
                        result = AttachmentPoint.BaseFit;
                        break;
                }
            }
            else if (verticalMode == TextVerticalMode.TextBottom)
            {
                // For example, TextBottom with TextRight gives BottomRight.
                switch (HorizontalMode)
                {
                    case TextHorizontalMode.TextLeft:
                        result = AttachmentPoint.BottomLeft;
                        break;
                    case TextHorizontalMode.TextCenter:
                        result = AttachmentPoint.BottomCenter;
                        break;
                    case TextHorizontalMode.TextRight:
                        result = AttachmentPoint.BottomRight;
                        break;
                    case TextHorizontalMode.TextAlign:
                        result = AttachmentPoint.BottomAlign;
                        break;
                    case TextHorizontalMode.TextMid:
                        result = AttachmentPoint.BottomMid;
                        break;
                    case TextHorizontalMode.TextFit:
                        result = AttachmentPoint.BottomFit;
                        break;
                }
            }
            else if (verticalMode == TextVerticalMode.TextVerticalMid)
            {
                // For example, TextVerticalMid with TextCenter gives MiddleCenter.
                switch (HorizontalMode)
                {
                    case TextHorizontalMode.TextLeft:
                        result = AttachmentPoint.MiddleLeft;
                        break;
                    case TextHorizontalMode.TextCenter:
                        result = AttachmentPoint.MiddleCenter;
                        break;
                    case TextHorizontalMode.TextRight:
                        result = AttachmentPoint.MiddleRight;
                        break;
                    case TextHorizontalMode.TextAlign:
                        result = AttachmentPoint.MiddleAlign;
                        break;
                    case TextHorizontalMode.TextMid:
                        result = AttachmentPoint.MiddleMid;
                        break;
                    case TextHorizontalMode.TextFit:
                        result = AttachmentPoint.MiddleFit;
                        break;
                }
            }
            else if (verticalMode == TextVerticalMode.TextTop)
            {
                // For example, TextTop with TextFit gives TopFit.
                switch (HorizontalMode)
                {
                    case TextHorizontalMode.TextLeft:
                        result = AttachmentPoint.TopLeft;
                        break;
                    case TextHorizontalMode.TextCenter:
                        result = AttachmentPoint.TopCenter;
                        break;
                    case TextHorizontalMode.TextRight:
                        result = AttachmentPoint.TopRight;
                        break;
                    case TextHorizontalMode.TextAlign:
                        result = AttachmentPoint.TopAlign;
                        break;
                    case TextHorizontalMode.TextMid:
                        result = AttachmentPoint.TopMid;
                        break;
                    case TextHorizontalMode.TextFit:
                        result = AttachmentPoint.TopFit;
                        break;
                }
            }
            return result;
        }
        set
        {
            // Defaults that apply when the value matches no case below, which makes such a value
            // act like BaseAlign.
            var horizontalMode = TextHorizontalMode.TextAlign;
            var verticalMode = TextVerticalMode.TextBase;
            // Handles 24 cases, one for each of the 4 × 6 vertical and horizontal pairs that the
            // getter produces. If the native object keeps both modes as written, setting any
            // listed value reads back as the same value.
            switch (value)
            {
                case AttachmentPoint.TopLeft:
                    horizontalMode = TextHorizontalMode.TextLeft;
                    verticalMode = TextVerticalMode.TextTop;
                    break;
                case AttachmentPoint.TopCenter:
                    horizontalMode = TextHorizontalMode.TextCenter;
                    verticalMode = TextVerticalMode.TextTop;
                    break;
                case AttachmentPoint.TopRight:
                    horizontalMode = TextHorizontalMode.TextRight;
                    verticalMode = TextVerticalMode.TextTop;
                    break;
                case AttachmentPoint.MiddleLeft:
                    horizontalMode = TextHorizontalMode.TextLeft;
                    verticalMode = TextVerticalMode.TextVerticalMid;
                    break;
                case AttachmentPoint.MiddleCenter:
                    horizontalMode = TextHorizontalMode.TextCenter;
                    verticalMode = TextVerticalMode.TextVerticalMid;
                    break;
                case AttachmentPoint.MiddleRight:
                    horizontalMode = TextHorizontalMode.TextRight;
                    verticalMode = TextVerticalMode.TextVerticalMid;
                    break;
                case AttachmentPoint.BottomLeft:
                    horizontalMode = TextHorizontalMode.TextLeft;
                    verticalMode = TextVerticalMode.TextBottom;
                    break;
                case AttachmentPoint.BottomCenter:
                    horizontalMode = TextHorizontalMode.TextCenter;
                    verticalMode = TextVerticalMode.TextBottom;
                    break;
                case AttachmentPoint.BottomRight:
                    horizontalMode = TextHorizontalMode.TextRight;
                    verticalMode = TextVerticalMode.TextBottom;
                    break;
                case AttachmentPoint.BaseLeft:
                    horizontalMode = TextHorizontalMode.TextLeft;
                    verticalMode = TextVerticalMode.TextBase;
                    break;
                case AttachmentPoint.BaseCenter:
                    horizontalMode = TextHorizontalMode.TextCenter;
                    verticalMode = TextVerticalMode.TextBase;
                    break;
                case AttachmentPoint.BaseRight:
                    horizontalMode = TextHorizontalMode.TextRight;
                    verticalMode = TextVerticalMode.TextBase;
                    break;
                case AttachmentPoint.BaseAlign:
                    horizontalMode = TextHorizontalMode.TextAlign;
                    verticalMode = TextVerticalMode.TextBase;
                    break;
                case AttachmentPoint.BottomAlign:
                    horizontalMode = TextHorizontalMode.TextAlign;
                    verticalMode = TextVerticalMode.TextBottom;
                    break;
                case AttachmentPoint.MiddleAlign:
                    horizontalMode = TextHorizontalMode.TextAlign;
                    verticalMode = TextVerticalMode.TextVerticalMid;
                    break;
                case AttachmentPoint.TopAlign:
                    horizontalMode = TextHorizontalMode.TextAlign;
                    verticalMode = TextVerticalMode.TextTop;
                    break;
                case AttachmentPoint.BaseFit:
                    horizontalMode = TextHorizontalMode.TextFit;
                    verticalMode = TextVerticalMode.TextBase;
                    break;
                case AttachmentPoint.BottomFit:
                    horizontalMode = TextHorizontalMode.TextFit;
                    verticalMode = TextVerticalMode.TextBottom;
                    break;
                case AttachmentPoint.MiddleFit:
                    horizontalMode = TextHorizontalMode.TextFit;
                    verticalMode = TextVerticalMode.TextVerticalMid;
                    break;
                case AttachmentPoint.TopFit:
                    horizontalMode = TextHorizontalMode.TextFit;
                    verticalMode = TextVerticalMode.TextTop;
                    break;
                case AttachmentPoint.BaseMid:
                    horizontalMode = TextHorizontalMode.TextMid;
                    verticalMode = TextVerticalMode.TextBase;
                    break;
                case AttachmentPoint.BottomMid:
                    horizontalMode = TextHorizontalMode.TextMid;
                    verticalMode = TextVerticalMode.TextBottom;
                    break;
                case AttachmentPoint.MiddleMid:
                    horizontalMode = TextHorizontalMode.TextMid;
                    verticalMode = TextVerticalMode.TextVerticalMid;
                    break;
                case AttachmentPoint.TopMid:
                    horizontalMode = TextHorizontalMode.TextMid;
                    verticalMode = TextVerticalMode.TextTop;
                    break;
            }
            // The horizontal mode is written first. If writing the vertical mode then throws, the
            // new horizontal mode has already been applied.
            HorizontalMode = horizontalMode;
            VerticalMode = verticalMode;
        }
    }

}
