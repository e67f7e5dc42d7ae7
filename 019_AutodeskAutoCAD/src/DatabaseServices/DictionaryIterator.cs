/*
 * Exposes a native dictionary iterator as an IDictionaryEnumerator that can only move forward,
 * because Reset always throws InvalidOperationException.
 */
using System;
using System.Collections;
using System.Security.Permissions;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// Iterator for lists of items in a dictionary.
  /// </summary>
  [Wrapper("AcDbDictionaryIterator")] 
  internal partial class DictionaryIterator : RXObject, IDictionaryEnumerator
  {
    private bool m_bBeforeFirst;

    internal unsafe AcDbDictionaryIterator* GetImpObj()
    {
      return (AcDbDictionaryIterator*)this.UnmanagedObject.ToPointer();
    }

    public void Reset()
    {
      throw new InvalidOperationException();
    }

    public System.Collections.DictionaryEntry Entry
    {
      get
      {
        DictionaryEntry entry = new DictionaryEntry();

        // Built from Key and Value on each read, so the pair reflects the iterator's position at
        // the moment Entry is read.
        entry = new DictionaryEntry(Key, Value);
      
        return entry;
      }
    }
  }
}
