using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel.Design.Serialization;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// Ordinate dimensions can be used to point out the distance of a feature 
  /// from the UCS origin. An origin point is defined when the dimension is created. 
  /// This location is considered the zero point from which measurements are taken. 
  /// Leaders are used to point out both the feature being measured and the measurement value.
  /// </summary>
  /// 
  [Autodesk.AutoCAD.Runtime.Wrapper("AcDbOrdinateDimension")]
  [System.ComponentModel.TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.OrdinateDimension, acdbmgd]], acdbmgd")]
  public partial class OrdinateDimension: Dimension
  {
    internal new unsafe AcDbOrdinateDimension* GetImpObj()
    {
      // The cast assumes the wrapped object really is an ordinate dimension. The Wrapper attribute
      // ties this class to that native type.
      return (AcDbOrdinateDimension*)UnmanagedObject.ToPointer();
    }
    // constructors

    /// <summary>
    /// Internal constructor to create a managed wrapper which references an
    /// existing unmanaged object.
    /// </summary>
    /// 
    protected internal OrdinateDimension (IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }

    /// <summary>
    /// Establishes whether this ordinate dimension is measuring the Y axis.
    /// </summary>
    /// 
    [Category("Geometry")]
    public unsafe bool UsingYAxis
    {
        // This property has only a getter. It reads the native Y-axis state and offers no way to
        // write it through this wrapper.
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        get
        {
          // The native call returns an integer. Any nonzero value reads as true, so 1 and 255 both
          // give true and only 0 gives false.
          bool retVal = AcDbOrdinateDimension_isUsingYAxis(GetImpObj()) != 0;
          GC.KeepAlive(this);
          return retVal;
        }
    }

    /// <summary>
    /// Establishes whether this ordinate dimension is measuring the X axis.
    /// </summary>
    /// 
    [Category("Geometry")]
    public unsafe bool UsingXAxis
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get
      {
        bool retVal = AcDbOrdinateDimension_isUsingXAxis(GetImpObj()) != 0;
        GC.KeepAlive(this);
        return retVal;
      }
      [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      set
      {
        // The bool is marshalled as a single byte. If the status is not OK, the throw skips the
        // KeepAlive below, but the native call has already finished by then.
        int retVal = AcDbOrdinateDimension_setUsingXAxis(GetImpObj(), value);
        if (retVal != (int)ErrorStatus.OK)
        {
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
        }
        GC.KeepAlive(this);
      }
    }
  }
}
