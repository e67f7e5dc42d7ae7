using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

using acge = Autodesk.AutoCAD.Geometry;


namespace Autodesk.AutoCAD.Geometry
{
  /// <summary>
  /// Index-based enumerator over an IntegerCollection; it works from the live Count, so changes
  /// made during enumeration are not detected.
  /// </summary>
  public sealed class IntegerCollectionEnumerator: System.Collections.IEnumerator
  {
    // Fields
    IntegerCollection m_col;
    Int32 m_i;
    // Default constructor
    public IntegerCollectionEnumerator(IntegerCollection col)
    {
      m_col = col;
      // Starts before the first element, so MoveNext must be called before Current.
      this.m_i = -1;
    }
    public int Current
    {
      get
      {
        // Reading before the first MoveNext, or after MoveNext has returned false, indexes out of
        // range.
        int retVal=m_col[m_i];
        GC.KeepAlive(this);
        return retVal;
      }
    }
    System.Object System.Collections.IEnumerator.Current
    {
      get
      {
        System.Object retVal=((System.Collections.IList)m_col)[m_i];
        GC.KeepAlive(this);
        return retVal;
      }
    }
    public bool MoveNext()
    {
      m_i++;
      // Count is read on every call, so a collection that shrinks ends the enumeration early.
      bool retVal= m_i < m_col.Count;
      GC.KeepAlive(this);
      return retVal;
    }
    public void Reset()
    {
      m_i=-1;
    }
  }
  /// <summary>
  /// Read-only view over a native int array it does not own; nothing here frees that memory, and
  /// the native array must outlive this object.
  /// </summary>
  internal sealed class ReadOnlyIntegerCollectionOnUnmanagedStorage : IntegerCollection, System.IDisposable
  {
    unsafe int* m_pImp;
    /// <summary>
    /// The base receives null storage and the count; count is cast from uint to int, so counts
    /// above int.MaxValue wrap to a negative value.
    /// </summary>
    public unsafe ReadOnlyIntegerCollectionOnUnmanagedStorage(int *pArray, uint count) : base(null, (int)count)
    {
      m_pImp=pArray;
    }
    public override System.Object SyncRoot
    {
      get
      {
        // The object locks on itself, since it never changes after construction.
        return this;
      }
    }
    public override bool IsSynchronized
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return true; }
    }
    public override bool IsFixedSize
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return true; }
    }
    public override bool IsReadOnly
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return true; }
    }
    public override int this[int index]
    {
      set
      {
        throw new System.NotSupportedException("read only collection");
      }
    }
    public sealed override void RemoveAt(int index)
    {
      throw new System.NotSupportedException("read only collection");
    }
    public sealed override void Clear()
    {
      throw new System.NotSupportedException("read only collection");
    }
    public override int Capacity
    {
      get { return Count; }
      set { throw new System.NotSupportedException("read only collection"); }
    }
    public sealed override void TrimToSize()
    {
      throw new System.NotSupportedException("read only collection");
    }
    public sealed override int Add(int value)
    {
      throw new System.NotSupportedException("read only collection");
    }
    public sealed override void AddRange(int[] range)
    {
      throw new System.NotSupportedException("read only collection");
    }
    public sealed override void Insert(int index, int value)
    {
      throw new System.NotSupportedException("read only collection");
    }
    public sealed override void CopyTo(int[] array, int index)
    {
      int count=Count;
      unsafe
      {
        // Copies count elements from native memory into array starting at index; the destination
        // must have room for them.
        Copy(m_pImp , 0, array, index, count);
      }
    }

    public sealed override int[] ToArray()
    {
      int[] array=new int[Count];
      int count=Count;
      unsafe
      {
        Copy(m_pImp, 0, array, 0, count);
      }
      return array;
    }

    private void ReleaseStorage()
    {
      unsafe
      {
        // Drops the pointer only; the native memory belongs to whoever supplied it.
        m_pImp=(int *)0;
        GC.KeepAlive(this);
      }
    }
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      unsafe
      {
        if(disposing)
        {
          // Only the pointer is cleared, so any later read through this collection goes through a
          // null pointer.
          m_pImp = (int *)0;
        }
        GC.KeepAlive(this);
      }
    }

    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }
  }
}
