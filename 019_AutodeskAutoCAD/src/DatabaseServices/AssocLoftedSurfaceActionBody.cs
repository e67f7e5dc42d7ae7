/*
 * Wraps a native lofted-surface action body on top of the path-based surface base. It adds a typed
 * pointer accessor, a pass-through constructor and an enum of profile kinds.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
  using System;
  using System.Runtime.InteropServices;
  using Autodesk.AutoCAD.Runtime;
  using Autodesk.AutoCAD.ComponentModel;

  [Wrapper("AcDbAssocLoftedSurfaceActionBody")]
  [System.ComponentModel.TypeDescriptionProvider(typeof(TypeDescriptionProvider<AssocLoftedSurfaceActionBody>))]
  public class AssocLoftedSurfaceActionBody : AssocPathBasedSurfaceActionBody
  {
    internal unsafe new AcDbAssocLoftedSurfaceActionBody* GetImpObj()
    {
      return (AcDbAssocLoftedSurfaceActionBody*)base.GetImpObj();
    }

    /// <summary>
    /// The values are distinct powers of two, so kinds can be OR-ed together and tested bit by bit.
    /// For example, StartCrossSection | EndGuide gives 1 | 8 = 9.
    /// </summary>
    public enum ProfileType
    {
      StartCrossSection = 1,
      EndCrossSection = 2,
      StartGuide = 4,
      EndGuide = 8
    }

    protected internal AssocLoftedSurfaceActionBody(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) :
      base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
