/*
 * Wraps a native action parameter for managed code. It adds a pointer accessor typed to the native
 * class and a constructor that hands the raw pointer and the deletion flag to its base.
 */
namespace Autodesk.AutoCAD.DatabaseServices
{
  using System;
  using System.Runtime.InteropServices;
  using Autodesk.AutoCAD.Runtime;
  using Autodesk.AutoCAD.ComponentModel;

  [Wrapper("AcDbAssocAsmBodyActionParam")]
  [System.ComponentModel.TypeDescriptionProvider(typeof(TypeDescriptionProvider<AssocAsmBodyActionParam>))]
  public class AssocAsmBodyActionParam : AssocActionParam
  {
    /// <summary>
    /// The cast is not checked, so the pointer is valid only while the wrapped native object really
    /// is of this class.
    /// </summary>
    internal unsafe new AcDbAssocAsmBodyActionParam* GetImpObj()
    {
        return (AcDbAssocAsmBodyActionParam*)base.GetImpObj();
    }

    protected internal AssocAsmBodyActionParam(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) :
      base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
