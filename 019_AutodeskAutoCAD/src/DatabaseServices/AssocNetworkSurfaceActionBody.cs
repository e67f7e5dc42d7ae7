/*
 * Wraps a native network-surface action body. It gives a pointer typed to that class and a
 * constructor that forwards the pointer and flag to the path-based surface base.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
  using System;
  using System.Runtime.InteropServices;
  using Autodesk.AutoCAD.Runtime;
  using Autodesk.AutoCAD.ComponentModel;

  [Wrapper("AcDbAssocNetworkSurfaceActionBody")]
  [System.ComponentModel.TypeDescriptionProvider(typeof(TypeDescriptionProvider<AssocNetworkSurfaceActionBody>))]
  public class AssocNetworkSurfaceActionBody : AssocPathBasedSurfaceActionBody
  {
    /// <summary>
    /// Because of new, only calls made through this type get the narrower pointer. A call through a
    /// base reference still returns the base pointer type.
    /// </summary>
    internal unsafe new AcDbAssocNetworkSurfaceActionBody* GetImpObj()
    {
      return (AcDbAssocNetworkSurfaceActionBody*)base.GetImpObj();
    }

    protected internal AssocNetworkSurfaceActionBody(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) :
      base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
