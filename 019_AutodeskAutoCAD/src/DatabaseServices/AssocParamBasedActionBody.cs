/*
 * Serves as the abstract managed base for parameter-based action bodies that wrap a native object.
 * Objects exist only as concrete subclasses, whose constructors chain through this one to the
 * action body base.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
  using System;
  using System.Runtime.InteropServices;

  using Autodesk.AutoCAD.Runtime;
  using Autodesk.AutoCAD.Internal;
  using Autodesk.AutoCAD.ComponentModel;
  using Autodesk.AutoCAD.Colors;
  using Autodesk.AutoCAD.GraphicsInterface;

  [Wrapper("AcDbAssocParamBasedActionBody")]
  [System.ComponentModel.TypeDescriptionProvider(typeof(TypeDescriptionProvider<AssocParamBasedActionBody>))]
  public abstract class AssocParamBasedActionBody : AssocActionBody
  {
    internal unsafe new AcDbAssocParamBasedActionBody* GetImpObj()
    {
      return (AcDbAssocParamBasedActionBody*)base.GetImpObj();
    }

    /// <summary>
    /// Protected internal access lets derived wrappers and this assembly reach the constructor. It
    /// forwards the pointer and flag unchanged.
    /// </summary>
    protected internal AssocParamBasedActionBody(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) :
      base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
