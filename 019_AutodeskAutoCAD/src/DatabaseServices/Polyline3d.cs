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
  // Wrapper to the AcDb3dPolyline class

  /// <summary>
  /// The Polyline3d class represents the 
  /// AcDb3dPolyline class in ObjectARX. A polyline3d is an entity used for 
  /// creating 3D shapes from vertices. The Polyline3d object pointer stored 
  /// in the managed object keeps track of all the polyline vertices in a 
  /// doubly linked list.
  /// 
  /// You can add a vertex to an existing Polyline3d object using a method from the 
  /// PolylineVertex3d class (CreatePolylineVertex). You can delete a vertex from Polyline3d 
  /// using the Polyline3d object pointer and the Polyline3dVertex object pointer. You can set 
  /// parameters on a vertex added to a Polyline3d object using methods of the Polyline3d class. 
  /// You can access individual vertex of a Polyline3d object using methods in the 
  /// Polyline3dVertex class.
  /// </summary>
  [System.ComponentModel.TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.Polyline3d, acdbmgd]], acdbmgd")]
  [Wrapper("AcDb3dPolyline")]
  public partial class Polyline3d: Curve, System.Collections.IEnumerable
  {
    internal new unsafe AcDb3dPolyline* GetImpObj()
    {
      // The cast assumes the wrapped object is a 3D polyline. Vertex and iterator calls below go
      // through this pointer.
      return (AcDb3dPolyline*)UnmanagedObject.ToPointer();
    }

    // constructor

    /// <summary>
    /// Internal constructor to create a managed wrapper which references an existing
    /// underlying unmanaged C++ object.
    /// </summary>
    /// <param name="unmanagedObjPtr">Underlying AcDb3dPolyline unmanaged object pointer</param>
    /// <param name="autoDelete">Should this managed wrapper destroy the underlying
    /// unmanaged C++ object at GC time?</param>
    /// 
    protected internal Polyline3d (
      IntPtr unmanagedObjPtr,
      bool autoDelete
    ) : base(unmanagedObjPtr, autoDelete)
    {
    }

    /// <summary>
    /// This method converts the polyline to a polymesh or polyfacemesh 
    /// based on the value of newVal.
    /// </summary>
    /// 
    /// <param name="newVal">Value to convert to</param>
    /// 
    public unsafe void ConvertToPolyType(
      Poly3dType newVal
    )
    {
      // The managed and native Poly3dType are mapped by numeric value, so both enums must keep the
      // same member order.
      int retVal = AcDb3dPolyline_convertToPolyType(GetImpObj(), (AcDb.Poly3dType)newVal);
      if (retVal != (int)ErrorStatus.OK)
      {
          Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    /// This method changes the polyline from spline-fit to polygon 
    /// type-fit, or polygon to spline-fit, whichever it currently is.
    /// </summary>
    /// 
    public unsafe void Straighten()
    {
      int retVal = AcDb3dPolyline_straighten(GetImpObj());
      if (retVal != (int)ErrorStatus.OK)
      {
          Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    /// This method breaks the polyline according to the value of newVal.
    /// </summary>
    /// 
    /// <param name="value">Poly3dType value to break by</param>
    /// <param name="segments">Segments used to fit on a curve</param>
    ///
    public unsafe void SplineFit(
      Poly3dType value,
      int segments
    )
    {
      // The segment count is narrowed to short. Values from -32768 to 32767 pass unchanged; in an
      // unchecked context 70000 would arrive as 4464.
      int retVal = AcDb3dPolyline_splineFit(GetImpObj(), (AcDb.Poly3dType)value, (short)segments);
      if (retVal != (int)ErrorStatus.OK)
      {
          Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    /// This method breaks the polyline by spline.
    /// </summary>
    /// 
    public unsafe void SplineFit()
    {
      int retVal = AcDb3dPolyline_splineFit(GetImpObj()); // Pass default parameters
      if (retVal != (int)ErrorStatus.OK)
      {
          Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    /// This method inserts a new vertex at a particular position within a Polyline3d object.
    /// </summary>
    /// 
    /// <param name="indexVertex">Vertex at which to insert the vertex</param>
    /// <param name="newVertex">Vertex to insert</param>
    ///
    public unsafe void InsertVertexAt(
      PolylineVertex3d indexVertex, 
      PolylineVertex3d newVertex
    )
    {
      // Neither vertex is checked for null. A null argument throws NullReferenceException before
      // the native call, unlike the Polyline2d overload.
      int retVal = AcDb3dPolyline_insertVertexAt(GetImpObj(), indexVertex.GetImpObj(), newVertex.GetImpObj());
      if (retVal != (int)ErrorStatus.OK)
      {
          Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Gets or sets the Closed property on the Polyline3d object (wrapper of AcDb3dPolyline::isClosed).
    /// </summary>
    /// 
    public unsafe bool Closed
    {
      [Category("Misc")]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get
      {
        // Reading comes from the base Curve, but writing goes through the native 3D polyline
        // setter.
        return base.Closed;
      }
      [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      set
      {
        int retVal = AcDb3dPolyline_setClosed(GetImpObj(), value);
        if (retVal != (int)ErrorStatus.OK)
        {
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets or sets the PolyType property the Polyline3d object (wrapper of AcDb3dPolyline::polyfaceType).
    /// </summary>
    /// 
    public unsafe Poly3dType PolyType
    {
      [Category("Misc")]
      get
      {
        // The native enum is cast directly to the managed one by value, so the member order must
        // match on both sides.
        AcDb.Poly3dType retVal = AcDb3dPolyline_getPolyType(GetImpObj());
        GC.KeepAlive(this);
        return (Poly3dType)retVal;
      }
      set
      {
        int retVal = AcDb3dPolyline_setPolyType(GetImpObj(), (AcDb.Poly3dType)value);
        if (retVal != (int)ErrorStatus.OK)
        {
            Autodesk.AutoCAD.Runtime.Interop.ThrowExceptionForErrorStatus(retVal);
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Overrided so that a Polyline3dIterator is returned.
    /// This method returns the first vertex in the current doubly linked list. 
    /// </summary>
    /// 
    /// <returns>The enumerator of the linked list vertices</returns>
    /// 
    public virtual unsafe System.Collections.IEnumerator GetEnumerator()
    {
      // The native iterator pointer is wrapped with a true flag. Callers enumerate vertices
      // through the returned ObjectIterator, starting from the first vertex.
      ObjectIterator retIterator = new ObjectIterator(
        new IntPtr(AcDb3dPolyline_getVertexIterator(GetImpObj())), true);
      GC.KeepAlive(this);
      return retIterator;
    }
  }
}
