using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.ComponentModel.Design.Serialization;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// An aligned dimension is a linear dimension with alignment based on the angle of the 
  /// extension lines. This dimension measures the distance between two selection points along 
  /// the same line.
  /// </summary>
  /// 
  [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
    Justification = "Implementation info revealed in inheritance diagram. Better to derive.")]
  [Wrapper("AcDbAlignedDimension")]
  [System.ComponentModel.TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.AlignedDimension, acdbmgd]], acdbmgd")]
  public partial class AlignedDimension: Dimension
  {
    internal new unsafe AcDbAlignedDimension* GetImpObj()
    {
      // The cast assumes the wrapped object is an aligned dimension. This class shares the
      // Dimension base with the other dimension wrappers.
      return (AcDbAlignedDimension*)UnmanagedObject.ToPointer();
    }

    // constructors

    /// <summary>
    /// Internal constructor to create a managed wrapper which references an
    /// existing unmanaged object.
    /// </summary>
    /// 
    protected internal AlignedDimension (IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }

    /// <summary>
    /// Gets or sets the angle at which to draw the extension lines.
    /// </summary>
    /// 
    [UnitType(UnitType.AngleNotTransformed)]
    public unsafe double Oblique
    {
      [Category("Geometry")]
      get
      {
        double retVal = AcDbAlignedDimension_getOblique(GetImpObj());
        // Keeps the wrapper alive until the native getter returns. This stops finalization from
        // releasing the object during the call.
        GC.KeepAlive(this);
        return (retVal);
      }
      set
      {
        // The oblique angle is passed through unchanged. A native status other than OK is raised
        // as a managed exception.
        int retVal = AcDbAlignedDimension_setOblique(GetImpObj(), value);
        if (retVal != (int)ErrorStatus.OK)
        {
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
        }
        GC.KeepAlive(this);
      }
    }
  }
}
