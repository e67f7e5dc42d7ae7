/*
 * Managed wrapper for a DBDictionary whose GetImpObj returns the native pointer retyped as
 * AcDbDictionaryWithDefault.
 */
using System;
using System.Reflection;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  [Wrapper("AcDbDictionaryWithDefault")]
  [DefaultMember("Item")]
  public class DictionaryWithDefaultDictionary : DBDictionary
  {
    internal unsafe AcDbDictionaryWithDefault* GetImpObj()
    {
      return (AcDbDictionaryWithDefault*) base.GetImpObj();
    }
    protected internal DictionaryWithDefaultDictionary(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {}
  }
}
