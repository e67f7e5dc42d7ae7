/*
 * Wraps a native plane-surface action body. It gives a pointer typed to that class and a
 * constructor that forwards to the path-based surface base.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
  using System;
  using System.Runtime.InteropServices;
  using Autodesk.AutoCAD.Runtime;
  using Autodesk.AutoCAD.ComponentModel;

  [Wrapper("AcDbAssocPlaneSurfaceActionBody")]
  [System.ComponentModel.TypeDescriptionProvider(typeof(TypeDescriptionProvider<AssocPlaneSurfaceActionBody>))]
  public class AssocPlaneSurfaceActionBody : AssocPathBasedSurfaceActionBody
  {
    internal unsafe new AcDbAssocPlaneSurfaceActionBody* GetImpObj()
    {
        return (AcDbAssocPlaneSurfaceActionBody*)base.GetImpObj();
    }

    /// <summary>
    /// With U1 marshaling, autoDelete crosses the native boundary as a single byte. Both arguments
    /// reach the base unchanged.
    /// </summary>
    protected internal AssocPlaneSurfaceActionBody(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) :
      base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
