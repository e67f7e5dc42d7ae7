using System;
using System.ComponentModel;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

#pragma warning disable 1591

namespace Autodesk.AutoCAD.DatabaseServices
{
  // Wrapper for the AcDb3dPolylineVertex class

  /// <summary>
  /// The PolylineVertex3d class represents a vertex in a 3D polyline.
  /// It contains the 3D vector for that vertex.
  /// </summary>
  [System.ComponentModel.TypeDescriptionProvider("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.PolylineVertex3d, acdbmgd]], acdbmgd")]
  [Wrapper("AcDb3dPolylineVertex")]
  public partial class PolylineVertex3d: Vertex
  {
    internal new unsafe AcDb3dPolylineVertex* GetImpObj()
    {
      // The cast assumes the wrapped object is a 3D polyline vertex.
      return (AcDb3dPolylineVertex*)UnmanagedObject.ToPointer();
    }

    // constructor

    /// <summary>
    /// Internal constructor to create a managed wrapper which references an existing
    /// underlying unmanaged C++ object.
    /// </summary>
    /// <param name="unmanagedObjPtr">Underlying AcDb3dPolylineVertex unmanaged 
    /// object pointer</param>
    /// <param name="autoDelete">Should this managed wrapper destroy the underlying
    /// unmanaged C++ object at GC time?</param>
    /// 
    protected internal PolylineVertex3d (
      System.IntPtr unmanagedObjPtr, 
      bool autoDelete
    ) : base (unmanagedObjPtr, autoDelete)
    {
    }

    /// <summary>
    /// Returns the Vertex3d that the current instance represents.
    /// </summary>
    /// 
    public unsafe Vertex3dType VertexType
    {
      [Category("Misc")]
      get
      {
        // Vertex3dType is cast by value from the native enum. The member order must match on both
        // sides.
        AcDb.Vertex3dType retVal = AcDb3dPolylineVertex_getVertexType(GetImpObj());
        GC.KeepAlive(this);
        return (Vertex3dType)retVal;
      }
    }
  }
}
