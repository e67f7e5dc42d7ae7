using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using System.ComponentModel;

namespace Autodesk.AutoCAD.DatabaseServices
{
/// <summary>
/// The string passed to Wrapper must match the native class name. The TypeDescriptionProvider
/// string names this type and assembly, so renaming either breaks property lookup.
/// </summary>
[Wrapper("AcDbPolyFaceMeshVertex")]
[global::System.ComponentModel.TypeDescriptionProviderAttribute("Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.PolyFaceMeshVertex, acdbmgd]], acdbmgd")]
public class PolyFaceMeshVertex : Vertex
{
  /// <summary>
  /// Hides the base accessor and casts the base pointer to the native vertex type, relying on the
  /// wrapped object being that class.
  /// </summary>
  internal unsafe AcDbPolyFaceMeshVertex * GetImpObj()
  {
    return (AcDbPolyFaceMeshVertex *)base.GetImpObj();
  }
  /// <summary>
  /// Required for implementing the Drawable-derived wrapper class.
  /// </summary>
  /// <param name = "unmanagedPointer">Pointer to an unmanaged class instance. </param>
  /// <param name = "autoDelete">Indicates if unamanged object should be deleted when wrapper instance is destroyed. </param>
  /// <remarks>
  /// Classes with inheritance chains descending from Drawable 
  /// must implement such a constructor. However, This constructor 
  /// cannot be directly invoked from managed code.  Instead, 
  /// UnmanagedObject factory uses reflection on this type 
  /// signature to instantiate derived wrapper classes. 
  /// Additionally, such wrapper classes must register themsevles 
  /// with UnmanagedObject.
  /// </remarks>
  protected internal PolyFaceMeshVertex(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
  {
  }
}
}
