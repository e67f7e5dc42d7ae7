/*
 * Wraps a native vertex action parameter. It gives a typed pointer accessor and a constructor that
 * forwards to the action parameter base.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
  using System;
  using System.Runtime.InteropServices;
  using Autodesk.AutoCAD.Runtime;
  using Autodesk.AutoCAD.ComponentModel;

  /// <summary>
  /// The Wrapper attribute ties the class to the native class name. TypeDescriptionProvider
  /// registers a generic provider that System.ComponentModel uses to describe this type.
  /// </summary>
  [Wrapper("AcDbAssocVertexActionParam")]
  [System.ComponentModel.TypeDescriptionProvider(typeof(TypeDescriptionProvider<AssocVertexActionParam>))]
  public class AssocVertexActionParam : AssocActionParam
  {
    internal unsafe new AcDbAssocVertexActionParam* GetImpObj()
    {
      return (AcDbAssocVertexActionParam*)base.GetImpObj();
    }

    protected internal AssocVertexActionParam(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) :
      base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
