using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel.Design.Serialization;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Internal;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
  // Wrapper to the AcDb2dPolyline class

  /// <summary>
  /// The Polyline2d class represents a 2d polyline object that has
  /// been added to a database. These objects are used extensively for 
  /// various drawing purposes on the basis of polyfacetype.
  ///
  /// Note that the name "Polyline2d" reflects the "heavy" polyline versus
  /// the lightweight Polyline object added in 2000.
  /// 
  /// On the creation of an endPoint, the initial value of the endPoint (isClosed()) is set 
  /// to false (0) and you must set this attribute to 1 explicitly. 
  /// 
  /// Note that when you set the state of isClosed to 0, the vertex-0 position is not cleared. 
  /// There can be instances in how you create vertex mappings of Polyline2d objects where in fact vertex-0 
  /// is redundant (because the vertex positions are a closed shape but the isClosed state can be 0), 
  /// then a ReProcessing() call is necessary so that the redundant vertex-0 position is cleared.
  /// </summary>
  [System.ComponentModel.TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.Polyline2d, acdbmgd]], acdbmgd")]
  [Wrapper("AcDb2dPolyline")]
  public partial class Polyline2d: Curve, System.Collections.IEnumerable
  {
    internal new unsafe AcDb2dPolyline* GetImpObj()
    {
      // The cast assumes the wrapped object is a heavy 2D polyline, not the lightweight Polyline.
      return (AcDb2dPolyline*)UnmanagedObject.ToPointer();
    }

    // constructors

    /// <summary>
    /// Internal constructor to create a managed wrapper which references an existing
    /// underlying unmanaged C++ object.
    /// </summary>
    /// <param name="unmanagedObjPtr">Underlying AcDb2dPolyline unmanaged object pointer</param>
    /// <param name="autoDelete">Should this managed wrapper destroy the underlying
    /// unmanaged C++ object at GC time?</param>
    /// 
    protected internal Polyline2d (
      IntPtr unmanagedObjPtr,
      bool autoDelete
    ) : base(unmanagedObjPtr, autoDelete)
    {
    }

    /// <summary>
    /// Converts the polyline based on the Poly2Type value specified.
    /// </summary>
    /// 
    /// <param name="newVal">
    /// The Poly2Type object, you would like to convert to.
    /// </param>
    ///
    public unsafe void ConvertToPolyType(
      Poly2dType newVal
    )
    {
      // Poly2dType is converted by numeric value, so the managed and native enums must list their
      // members in the same order.
      int retVal = AcDb2dPolyline_convertToPolyType(GetImpObj(), (AcDb.Poly2dType)newVal);
      if (retVal != (int)ErrorStatus.OK)
      {
          Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Gets or sets the Closed property on the Polyline2d object (wrapper of AcDb2dPolyline::isClosed).
    /// </summary>
    /// 
    public unsafe bool Closed
    {
      [Category("Misc")]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get
      {
        // Reading uses the base Curve value, while the setter below writes through the native 2D
        // polyline call.
        return base.Closed;
      }
      [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      set
      {
        int retVal = AcDb2dPolyline_setClosed(GetImpObj(), value);
        if (retVal != (int)ErrorStatus.OK)
        {
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets or sets the PolyType property the Polyline2d object (wrapper of AcDb2dPolyline::polyfaceType).
    /// </summary>
    /// 
    public unsafe Poly2dType PolyType
    {
      [Category("Misc")]
      get
      {
        // The native value goes through int before the managed cast. The mapping is by number
        // only, so a native value with no managed member still casts without error.
        var retVal = (int)AcDb2dPolyline_getPolyType(GetImpObj());
        GC.KeepAlive(this);
        return (Poly2dType)retVal;
      }
      set
      {
        int retVal = AcDb2dPolyline_setPolyType(GetImpObj(), (AcDb.Poly2dType)value);
        if (retVal != (int)ErrorStatus.OK)
        {
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Sets the constant width of the Polyline2d object (wrapper of AcDb2dPolyline::ConstantWidth).
    /// </summary>
    /// 
    [UnitType(UnitType.Distance)]
    public unsafe double ConstantWidth
    {
      // This property is write-only. Widths are read back through DefaultStartWidth,
      // DefaultEndWidth or each vertex's own widths.
      set
      {
        int retVal = AcDb2dPolyline_setConstantWidth(GetImpObj(), value);
        if (retVal != (int)ErrorStatus.OK)
        {
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets or sets the default start width of the Polyline2d object (wrapper of AcDb2dPolyline::DefaultStartWidth).
    /// </summary>
    /// 
    [UnitType(UnitType.Distance)]
    public unsafe double DefaultStartWidth
    {
      [Category("Geometry")]
      get
      {
        double retVal = AcDb2dPolyline_getDefaultStartWidth(GetImpObj());
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        int retVal = AcDb2dPolyline_setDefaultStartWidth(GetImpObj(), value);
        if (retVal != (int)ErrorStatus.OK)
        {
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets or sets the default end width of the Polyline2d object (wrapper of AcDb2dPolyline::DefaultEndWidth).
    /// </summary>
    /// 
    [UnitType(UnitType.Distance)]
    public unsafe double DefaultEndWidth
    {
      [Category("Geometry")]
      get
      {
        double retVal = AcDb2dPolyline_getDefaultEndWidth(GetImpObj());
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        int retVal = AcDb2dPolyline_setDefaultEndWidth(GetImpObj(), value);
        if (retVal != (int)ErrorStatus.OK)
        {
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets or sets the Thickness property from the Polyline2d object (wrapper of AcDb2dPolyline::Thickness).
    /// </summary>
    /// 
    [UnitType(UnitType.Distance)]
    public unsafe double Thickness
    {
      [Category("General")]
      get
      {
        double retVal = AcDb2dPolyline_getThickness(GetImpObj());
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        int retVal = AcDb2dPolyline_setThickness(GetImpObj(), value);
        if (retVal != (int)ErrorStatus.OK)
        {
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets or sets the elevation of the Polyline2d object (wrapper of AcDb2dPolyline::Elevation).
    /// </summary>
    /// 
    [UnitType(UnitType.Distance)]
    public unsafe double Elevation
    {
      [Category("Geometry")]
      get
      {
        double retVal = AcDb2dPolyline_getElevation(GetImpObj());
        GC.KeepAlive(this);
        return retVal;
      }
      set
      {
        int retVal = AcDb2dPolyline_setElevation(GetImpObj(), value);
        if (retVal != (int)ErrorStatus.OK)
        {
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets or sets the Linetype generation control of the Polyline2d object (wrapper of AcDb2dPolyline::getLinetypeGeneration).
    /// </summary>
    /// 
    public unsafe bool LinetypeGenerationOn
    {
      [Category("Misc")]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get
      {
        // Any nonzero native result reads as true.
        bool retVal = AcDb2dPolyline_getLinetypeGeneration(GetImpObj()) != 0;
        GC.KeepAlive(this);
        return retVal;
      }
      [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      set
      {
        int retVal = AcDb2dPolyline_setLinetypeGeneration(GetImpObj(), value);
        if (retVal != (int)ErrorStatus.OK)
        {
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// This method changes the polyline from spline-fit to polygon type-fit, or polygon to spline-fit, whichever 
    /// it currently is.
    /// </summary>
    /// 
    public unsafe void Straighten()
    {
      int retVal = AcDb2dPolyline_straighten(GetImpObj());
      if (retVal != (int)ErrorStatus.OK)
      {
          Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    /// This is the 2D counterpart of the Polyline3d overload. The segment count is narrowed to
    /// short, so only values from -32768 to 32767 reach the native call unchanged.
    /// </summary>
    public unsafe void SplineFit(
      Poly2dType value,
      int segments
    )
    {
      int retVal = AcDb2dPolyline_splineFit(GetImpObj(), (AcDb.Poly2dType)value, (short)segments);
      if (retVal != (int)ErrorStatus.OK)
      {
          Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Uses the native defaults for both fit type and segment count.
    /// </summary>
    public unsafe void SplineFit()
    {
      int retVal = AcDb2dPolyline_splineFit(GetImpObj()); // Pass default parameters
      if (retVal != (int)ErrorStatus.OK)
      {
          Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Fits a curve through the existing vertices. A native failure status is thrown as an
    /// exception.
    /// </summary>
    public unsafe void CurveFit()
    {
      int retVal = AcDb2dPolyline_curveFit(GetImpObj());
      if (retVal != (int)ErrorStatus.OK)
      {
          Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    /// This method appends a new vertex in the non-database-resident polyline.
    /// </summary>
    /// 
    /// <param name="vertexToAppend">
    /// Vertex to add to the Polyline2d object
    /// </param>
    /// 
    public unsafe void NonDBAppendVertex(
      Vertex2d vertexToAppend
    )
    {
      // A null vertex is passed on as a null native pointer instead of throwing here. The native
      // side decides whether that is an error, and a non-OK status then becomes an exception.
      int retVal = AcDb2dPolyline_nonDBAppendVertex(GetImpObj(), vertexToAppend == null ? (AcDb2dVertex *)0 : vertexToAppend.GetImpObj());
      if (retVal != (int)ErrorStatus.OK)
      {
          Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
      }
      GC.KeepAlive(this);
    }
    
    /// <summary>
    /// This method inserts a new vertex after an existing one.
    /// </summary>
    /// 
    /// <param name="indexVertex">Vertex to insert the new Vertex after</param>
    /// <param name="newVertex">Vertex to add to the Polyline2d object</param>
    /// 
    public unsafe void InsertVertexAt(
      Vertex2d indexVertex,
      Vertex2d newVertex
    )
    {
      // Either argument may be null. Each null becomes a null native pointer, so the native call,
      // not this method, decides how a missing vertex is handled.
      int retVal = AcDb2dPolyline_insertVertexAt(
        GetImpObj(),
        indexVertex == null ? (AcDb2dVertex *)0 : indexVertex.GetImpObj(),
        newVertex == null ? (AcDb2dVertex *)0 : newVertex.GetImpObj());
      if (retVal != (int)ErrorStatus.OK)
      {
          Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Overrided so that a Polyline2dVertexIterator is returned.
    /// This method returns the first vertex in the current doubly linked list.
    /// </summary>
    /// 
    /// <returns>The enumerator of the linked list vertices</returns>
    /// 
    public virtual unsafe System.Collections.IEnumerator GetEnumerator()
    {
      // The enumerator wraps a fresh native vertex iterator on each call. Two enumerations do not
      // share a position.
      ObjectIterator retIterator = new ObjectIterator(
        new IntPtr(AcDb2dPolyline_getVertexIterator(GetImpObj())), true);
      GC.KeepAlive(this);
      return retIterator;
    }
  }
}
