/*
 * Wraps a native path parameter as a compound action parameter. It gives a typed pointer accessor
 * and a constructor that forwards the pointer and deletion flag to the base.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
  using System;
  using System.Runtime.InteropServices;
  using System.Reflection;
  using Autodesk.AutoCAD.Runtime;
  using Autodesk.AutoCAD.ComponentModel;

  [Wrapper("AcDbAssocPathActionParam")]
  [DefaultMember("Item")]
  [System.ComponentModel.TypeDescriptionProvider(typeof(TypeDescriptionProvider<AssocPathActionParam>))]
  public class AssocPathActionParam : AssocCompoundActionParam
  {
    internal unsafe new AcDbAssocPathActionParam* GetImpObj()
    {
      return (AcDbAssocPathActionParam*)base.GetImpObj();
    }

    protected internal AssocPathActionParam(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) :
        base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
