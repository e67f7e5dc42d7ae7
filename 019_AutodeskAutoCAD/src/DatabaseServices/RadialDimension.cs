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
  /// Represents a radial dimension in a drawing. A radial dimension
  /// is used to dimension the radius or diameter of a circle or arc. This dimension 
  /// is associativity dependent.
  /// </summary>
  /// 
  [Autodesk.AutoCAD.Runtime.Wrapper("AcDbRadialDimension")]
  [System.ComponentModel.TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.RadialDimension, acdbmgd]], acdbmgd")]
  public partial class RadialDimension: Dimension
  {
    /// <summary>
    /// Reinterprets the stored handle as the native radial dimension. It hides the base method so
    /// members here reach the derived native type without another cast.
    /// </summary>
    internal new unsafe AcDbRadialDimension* GetImpObj()
    {
      return (AcDbRadialDimension*)UnmanagedObject.ToPointer();
    }

    // constructors

    /// <summary>
    /// Internal constructor to create a managed wrapper which references an
    /// existing unmanaged object.
    /// </summary>
    /// 
    protected internal RadialDimension (IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
    {
    }

    /// <summary>
    /// Gets or sets the length of the leader (jog) segment on a radial dimension. 
    /// </summary>
    /// 
    [Category("Geometry")]
    [UnitType(UnitType.Distance)]
    public unsafe double LeaderLength
    {
      get
      {
        double retVal = AcDbRadialDimension_getLeaderLength(GetImpObj());
        // Keeps the wrapper reachable until the native read has returned, so it cannot be
        // finalized while its pointer is still in use.
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        int retVal = AcDbRadialDimension_setLeaderLength(GetImpObj(), value);
        // Any status other than OK is turned into a managed exception here, so callers never see
        // the raw error code.
        if (retVal != (int)ErrorStatus.OK)
        {
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
        }
        GC.KeepAlive(this);
      }
    }
  }
}
