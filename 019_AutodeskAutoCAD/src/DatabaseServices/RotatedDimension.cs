using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.ComponentModel.Design.Serialization;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// RotatedDimension is a class whose objects are rotated measurements. 
  /// The measurement can be along or parallel to an axis that is referenced 
  /// from the current UCS.
  /// </summary>
  /// 
  [Autodesk.AutoCAD.Runtime.Wrapper("AcDbRotatedDimension")]
  [System.ComponentModel.TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.RotatedDimension, acdbmgd]], acdbmgd")]
  public partial class RotatedDimension: Dimension
  {
    internal new unsafe AcDbRotatedDimension* GetImpObj()
    {
      // The cast assumes the wrapped object is a rotated dimension. Every member below depends on
      // this.
      return (AcDbRotatedDimension*)UnmanagedObject.ToPointer();
    }

    // constructors
    /// <summary>
    /// Internal constructor to create a managed wrapper which references an
    /// existing unmanaged object.
    /// </summary>
    /// 
    protected internal RotatedDimension (IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }

    /// <summary>
    /// Gets or sets the oblique line angle of the extension line. 
    /// </summary>
    /// 
    [Category("Geometry")]
    [UnitType(UnitType.AngleNotTransformed)]
    public unsafe double Oblique
    {
      get
      {
        double retVal = AcDbRotatedDimension_getOblique(GetImpObj());
        // Keeps this wrapper alive until the native getter returns. Without it, the object could
        // be collected between fetching the pointer and the call.
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        // Oblique and Rotation are both plain doubles passed straight through. A native failure
        // status becomes an exception.
        int retVal = AcDbRotatedDimension_setOblique(GetImpObj(), value);
        if (retVal != (int)ErrorStatus.OK)
        {
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets or sets the rotation of the RotatedDimension object. 
    /// </summary>
    /// 
    [Category("Geometry")]
    [UnitType(UnitType.AngleNotTransformed)]
    public unsafe double Rotation
    {
      get
      {
        double retVal = AcDbRotatedDimension_getRotation(GetImpObj());
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        // The setter passes the value straight to the native object. Any status other than OK is
        // thrown as an exception.
        int retVal = AcDbRotatedDimension_setRotation(GetImpObj(), value);
        if (retVal != (int)ErrorStatus.OK)
        {
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
        }
        GC.KeepAlive(this);
      }
    }
  }
}
