using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel.Design.Serialization;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
  // Wrapper for the AcDb2dVertex class

  /// <summary>
  /// The Vertex2d class is used to define 2D polylines. Applications using this class can access 
  /// the attributes of a vertex using an instanced object.
  /// </summary>
  [System.ComponentModel.TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.Vertex2d, acdbmgd]], acdbmgd")]
  [Wrapper("AcDb2dVertex")]
  public partial class Vertex2d : Vertex
  {
    internal new unsafe AcDb2dVertex* GetImpObj()
    {
      // The cast assumes the wrapped object is a 2D vertex belonging to a heavy polyline.
      return (AcDb2dVertex*)UnmanagedObject.ToPointer();
    }

    // constructor

    /// <summary>
    /// Internal constructor to create a managed wrapper which references an existing
    /// underlying unmanaged C++ object.
    /// </summary>
    /// <param name="unmanagedObjPtr">Underlying AcDb2dVertex unmanaged object pointer</param>
    /// <param name="autoDelete">Should this managed wrapper destroy the underlying
    /// unmanaged C++ object at GC time?</param>
    /// 
    protected internal Vertex2d (IntPtr unmanagedObjPtr, bool autoDelete) : base (
      unmanagedObjPtr, autoDelete)
    {
    }

    /// <summary>
    /// Returns the VertexType enum value that represents a certain vertex.
    /// </summary>
    /// 
    public unsafe Vertex2dType VertexType
    {
      [Category("Geometry")]
      get
      {
        // Vertex2dType is mapped by numeric value. The managed and native enums must keep the same
        // order.
        AcDb.Vertex2dType retVal = AcDb2dVertex_getVertexType(GetImpObj());
        GC.KeepAlive(this);
        return (Vertex2dType)retVal;
      }
    }

    /// <summary>
    /// Gets or sets the tangent of the vertex.
    /// </summary>
    /// 
    [UnitType(UnitType.Angle)]
    public unsafe double Tangent
    {
      [Category("Geometry")]
      get
      {
        double retVal = AcDb2dVertex_getTangent(GetImpObj());
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        // Tangent is tagged as an angle. Whether fitting uses it depends on TangentUsed below.
        int retVal = AcDb2dVertex_setTangent(GetImpObj(), value);
        if (retVal != (int)ErrorStatus.OK)
        {
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets or sets whether the tangent is used for curve fitting.
    /// </summary>
    /// 
    public unsafe bool TangentUsed
    {
      [Category("Geometry")]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get
      {
        // Nonzero from the native call reads as true.
        bool retVal = AcDb2dVertex_isTangentUsed(GetImpObj()) != 0;
        GC.KeepAlive(this);
        return retVal;
      }
      [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      set
      {
        int retVal = AcDb2dVertex_setTangentUsed(GetImpObj(), value);
        if (retVal != (int)ErrorStatus.OK)
        {
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets or sets the vertex bulge. 
    /// </summary>
    /// 
    /// <remarks>
    /// The bulge is the ratio of the distance between an end vertex and the arc midpoint 
    /// to half the distance between them.
    /// </remarks>
    /// 
    [UnitType(UnitType.Unitless)]
    public unsafe double Bulge
    {
      [Category("Geometry")]
      get
      {
        // A bulge of 0 gives a straight segment to the next vertex, and a bulge of 1 gives a
        // semicircle. The sign sets which side the arc bulges toward.
        double retVal = AcDb2dVertex_getBulge(GetImpObj());
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        int retVal = AcDb2dVertex_setBulge(GetImpObj(), value);
        if (retVal != (int)ErrorStatus.OK)
        {
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets or sets the width of the vertex at the start point in a DB array. 
    /// </summary>
    /// 
    [UnitType(UnitType.Distance)]
    public unsafe double StartWidth
    {
      [Category("Geometry")]
      get
      {
        double retVal = AcDb2dVertex_getStartWidth(GetImpObj());
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        // Start and end widths are stored per vertex. Setting one does not change the other.
        int retVal = AcDb2dVertex_setStartWidth(GetImpObj(), value);
        if (retVal != (int)ErrorStatus.OK)
        {
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets or sets the width of the vertex at the end point in a DB array. 
    /// </summary>
    /// 
    [UnitType(UnitType.Distance)]
    public unsafe double EndWidth
    {
      [Category("Geometry")]
      get
      {
        double retVal = AcDb2dVertex_getEndWidth(GetImpObj());
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        int retVal = AcDb2dVertex_setEndWidth(GetImpObj(), value);
        if (retVal != (int)ErrorStatus.OK)
        {
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
        }
        GC.KeepAlive(this);
      }
    }
  }
}
