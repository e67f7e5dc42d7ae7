using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.GraphicsSystem;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.AutoCAD.DatabaseServices
{
  /// <summary>
  /// Helper class for implementing the IList interface by wrapping the AcDbVoidPtrArray class.
  /// </summary>
  /// <example lang="manifest"><code>[Wrapper("AcDbVoidPtrArray")]</code></example>
  [Wrapper("AcDbVoidPtrArray")]
  public sealed partial class DBObjectCollection :
    DisposableWrapper, IList
  {
    /// <summary>
    /// Managed wrappers kept beside the native slots, by the same index. Slots not yet wrapped hold
    /// null, so the list can be shorter than the collection or contain gaps.
    /// </summary>
    private IList<DBObject> m_wrappers;
    internal unsafe AcDbVoidPtrArray * GetImpObj()
    {
      // The wrapper is kept reachable until the pointer has been read, so it cannot be finalized
      // in the middle of this call.
      IntPtr d = this.UnmanagedObject;
      AcDbVoidPtrArray * r = (AcDbVoidPtrArray *)d.ToPointer();
      GC.KeepAlive(this);
      return r;
    }
    private void InsertWrapper(int index, DBObject value)
    {
      
      // Pads with nulls so the insert never falls past the end. For example, count 2 and index 5
      // adds nulls at 2, 3 and 4, then inserts at 5, giving count 6.
      if (index > m_wrappers.Count)
      {
        do
        {
          m_wrappers.Add(null);
        }
        while (index > m_wrappers.Count);
      }
      m_wrappers.Insert(index, value);
      GC.KeepAlive(this);
      return;
    }
    
    private void SetWrapper(int index, DBObject value)
    {
      
      // Pads up to and including the index, so the assignment below always has a slot. For
      // example, count 2 and index 4 adds nulls at 2, 3 and 4, then replaces slot 4, giving count
      // 5.
      if (index >= m_wrappers.Count)
      {
        do
        {
          m_wrappers.Add(null);
        }
        while (index >= m_wrappers.Count);
      }
      m_wrappers[index] = value;
      GC.KeepAlive(this);
      return;
    }
    
    private DBObject GetWrapper(int index)
    {
      DBObject result;
      // An index at or beyond the list's end gives null rather than throwing, since that slot has
      // never been wrapped.
      if (m_wrappers.Count > index)
      {
        result = m_wrappers[index];
      }
      else
      {
        result = null;
      }
      GC.KeepAlive(this);
      return result;
    }
    void System.Collections.ICollection.CopyTo(Array array, int index)
    {
      // Element i goes to array position index + i. Count is read again on every pass. An empty
      // collection writes nothing.
      int i = 0;
      if (i < Count)
      {
        do
        {
          array.SetValue(this[i], i + index);
          i = i + 1;
        }
        while (i < Count);
      }
      GC.KeepAlive(this);
      return;
    }
    
    object System.Collections.ICollection.SyncRoot
    {
      get
      {
        return null;
      }
    }
    
    bool System.Collections.ICollection.IsSynchronized
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return false;
      }
    }

    bool IList.IsFixedSize
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return false;
      }
    }
    
    bool IList.IsReadOnly
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return false;
      }
    }
    
    int IList.Add(object value)
    {
      // The cast throws InvalidCastException for a value that is not a DBObject. A null value
      // passes through.
      return Add((DBObject)value);
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    bool IList.Contains(object value)
    {
      return Contains((DBObject)value);
    }
    int IList.IndexOf(object value)
    {
      return IndexOf((DBObject)value);
    }
    void IList.Insert(int index, object value)
    {
      Insert(index, (DBObject)value);
      return;
    }

    void IList.Remove(object value)
    {
      Remove((DBObject)value);
      return;
    }
    
    object IList.this[int index]
    {
      get
      {
        return this[index];
      }
      set
      {
        this[index] = (DBObject)value;
      }
    }
    
    /// <summary>
    /// The read-only IEnumerator for a DBObjectCollection.
    /// </summary>
    /// <returns>Returns an instance of the DBObjectEnumerator class.</returns>
    public IEnumerator GetEnumerator()
    {
      return new DBObjectEnumerator(this);
    }
    #region ICollection Members
    /// <summary>
    /// Copies the contents of this collection to the specified one-dimensional array, starting at the index specified in the second argument.
    /// </summary>
    /// <param name="array">The one-dimensional array that is the destination of the elements copied from this collection.</param>
    /// <param name="index">The zero-based index in array at which copying begins.</param>
    public void CopyTo(DBObject[] array, int index)
    {
      // Same mapping as the untyped CopyTo: element i lands at array[index + i].
      int i = 0;
      if (i < Count)
      {
        do
        {
          DBObject o = this[i];
          array[i + index] = o;
          i = i + 1;
        }
        while (i < Count);
      }
      return;
    }
    #endregion
  }
}
