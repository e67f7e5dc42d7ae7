/*
 * Wraps a native AcDbDictionaryWithDefault object as a DBDictionary: the constructor hands the
 * unmanaged pointer and auto-delete flag to the base class, and GetImpObj reinterprets the stored
 * pointer as the typed native pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  [Wrapper("AcDbDictionaryWithDefault")]
  [DefaultMember("Item")]
  public class DictionaryWithDefaultDictionary : DBDictionary
  {
    internal unsafe AcDbDictionaryWithDefault* GetImpObj() 
    {
      return (AcDbDictionaryWithDefault*)UnmanagedObject.ToPointer();
    }
    
    protected internal DictionaryWithDefaultDictionary
      (IntPtr unmanagedPointer, 
       [MarshalAs(UnmanagedType.U1)]bool autoDelete) : 
      base(unmanagedPointer, autoDelete)
    {
    }
  }
}
