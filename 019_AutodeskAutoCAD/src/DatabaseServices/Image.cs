using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
/// <summary>
/// The string passed to Wrapper names the native class this wrapper stands for, so it must match
/// that native type exactly.
/// </summary>
[Wrapper("AcDbImage")]
public class Image : Entity
{
  /// <summary>
  /// Hides the base accessor and casts its pointer to the native image type; valid only because the
  /// wrapper is built around an AcDbImage pointer.
  /// </summary>
  internal unsafe AcDbImage * GetImpObj()
  {
    return (AcDbImage *)base.GetImpObj();
  }
  /// <summary>
  /// Required for implementing the Drawable-derived wrapper class.
  /// </summary>
  /// <param name = "unmanagedObjPtr">Pointer to an unmanaged class instance. </param>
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
  protected internal Image(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
  {
  }
}
}
