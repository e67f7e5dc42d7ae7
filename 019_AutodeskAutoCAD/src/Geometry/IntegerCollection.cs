/*
 * Keeps a growable list of ints in a managed array whose first m_count slots are live. It also
 * provides an enumerator over that list and a read-only subclass whose items sit in native memory
 * behind a pointer. Every resize goes through SetCapacity, which allocates a new array and copies
 * the live items with the virtual CopyTo, so an override of CopyTo changes where those copies read
 * from. Add, Insert and AddRange double the capacity when more room is needed, RemoveAt shifts the
 * tail down, and Clear only resets the count. The enumerator reads through the indexer, so it gets
 * the same bounds checks and sees current values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

using acge = Autodesk.AutoCAD.Geometry;


namespace Autodesk.AutoCAD.Geometry
{
  /// <summary>
  /// Growable list of integers; only the first m_count slots of m_imp hold live items.
  /// </summary>
  [Wrapper("AcGeIntArray")]
  public class IntegerCollection : IList
  {
    /// <summary>
    /// Number of live items; slots at or past this index in m_imp hold stale values and are never
    /// read through the public members.
    /// </summary>
    private int m_count;

    private int[] m_imp = new int[10];

    public const int DefaultSize = 10;

    /// <summary>
    /// Doubles the capacity unless hint asks for more: capacity 10 with hint 25 gives 25, with hint
    /// 12 gives 20.
    /// </summary>
    private void Grow(int hint)
    {
      int num = Capacity * 2;
      int value = ((num > hint) ? num : hint);
      SetCapacity(value);
    }

    /// <summary>
    /// The new size must be at least m_count, because CopyTo writes m_count items into the new
    /// array.
    /// </summary>
    private void SetCapacity(int value)
    {
      int[] array = new int[value];
      CopyTo(array, 0);
      m_imp = array;
    }

    private void Copy(int[] source, int sourceIndex, int[] destination, int destinationIndex, int length)
    {
      Array.Copy(source, sourceIndex, destination, destinationIndex, length);
    }

    /// <summary>
    /// Copies length ints from native memory into a managed array; used by the read-only
    /// subclass, whose items live behind a pointer rather than in m_imp.
    /// </summary>
    protected static unsafe void Copy(int* source, int sourceIndex, int[] destination, int destinationIndex, int length)
    {
      // Pointer arithmetic on int* moves sourceIndex ints, not bytes, before the copy starts.
      Marshal.Copy(new IntPtr(source + sourceIndex), destination, destinationIndex, length);
    }

    /// <summary>
    /// Returns the live backing array, not a copy; its length is the capacity, so only the first
    /// Count items are meaningful.
    /// </summary>
    internal int[] GetInternalArray()
    {
      return m_imp;
    }

    /// <summary>
    /// Replaces storage and count together, so count must not exceed value.Length or the indexer
    /// can run past the array.
    /// </summary>
    internal void SetInternalArray(int[] value, int count)
    {
      m_imp = value;
      m_count = count;
    }

    /// <summary>
    /// Copies the input, so later changes to values do not reach the collection; Count starts equal
    /// to values.Length.
    /// </summary>
    public IntegerCollection(int[] values)
    {
      m_imp = new int[values.Length];
      m_count = values.Length;
      values.CopyTo(m_imp, 0);
    }

    public IntegerCollection(int capacity)
    {
      // Count stays 0; only room is reserved.
      m_imp = new int[capacity];
    }

    public IntegerCollection()
    {
    }

    /// <summary>
    /// Adopts the given array directly, so the caller must not reuse it afterwards. The
    /// read-only subclass passes null with its count, as it keeps its items elsewhere.
    /// </summary>
    internal IntegerCollection(int[] values, int count)
    {
      m_imp = values;
      m_count = count;
    }

    void ICollection.CopyTo(Array array, int index)
    {
      Array.Copy(m_imp, 0, array, index, m_count);
    }

    object IList.this[int index]
    {
      get
      {
        return this[index];
      }
      set
      {
        this[index] = (int)value;
      }
    }

    /// <summary>
    /// Unboxing to int throws InvalidCastException for a boxed value of another type and
    /// NullReferenceException for null.
    /// </summary>
    int IList.Add(object value) { return Add((int)value); }
    bool IList.Contains(object value) { return Contains((int)value); }
    int IList.IndexOf(object value) { return IndexOf((int)value); }
    void IList.Insert(int index, object value) { Insert(index, (int)value); }
    void IList.Remove(object value) { Remove((int)value); }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    public virtual object SyncRoot
    {
      get
      {
        return this;
      }
    }

    public virtual bool IsSynchronized
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return false;
      }
    }

    public virtual bool IsFixedSize
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return false;
      }
    }

    public virtual bool IsReadOnly
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Only indices 0 to Count-1 are accepted, even when the array has spare slots beyond Count.
    /// </summary>
    public virtual int this[int index]
    {
      get
      {
        if (index >= 0)
        {
          int num = m_count;
          if (index < num)
          {
            return m_imp[index];
          }
        }
        throw new ArgumentOutOfRangeException("index");
      }
      set
      {
        if (index >= 0)
        {
          int num = m_count;
          if (index < num)
          {
            m_imp[index] = value;
            return;
          }
        }
        throw new ArgumentOutOfRangeException("index");
      }
    }

    public virtual void RemoveAt(int index)
    {
      if (index >= 0)
      {
        int num = m_count;
        if (index < num)
        {
          // Moves the items after index one slot left: with Count 5, removing index 1 copies the
          // three items at 2..4 onto 1..3.
          Array.Copy(m_imp, index + 1, m_imp, index, num - index - 1);
          m_count--;
          return;
        }
      }
      throw new ArgumentOutOfRangeException("index");
    }

    public virtual void Clear()
    {
      // The array keeps its size and old values; they just fall outside the live range.
      m_count = 0;
    }

    public virtual int Count
    {
      get
      {
        return m_count;
      }
    }

    public virtual int Capacity
    {
      get
      {
        return m_imp.Length;
      }
      // A value below Count throws, a value equal to Count is ignored, and any other value
      // reallocates to exactly that size.
      set
      {
        int num = m_count;
        if (value != num)
        {
          if (value < num)
          {
            throw new ArgumentOutOfRangeException("value");
          }
          SetCapacity(value);
        }
      }
    }

    public virtual IntegerCollectionEnumerator GetEnumerator()
    {
      return new IntegerCollectionEnumerator(this);
    }

    /// <summary>
    /// Shrinks the array to exactly Count slots; on an empty list this leaves a zero-length array,
    /// which Add later grows to 1.
    /// </summary>
    public virtual void TrimToSize()
    {
      int[] array = new int[m_count];
      CopyTo(array, 0);
      m_imp = array;
    }

    public virtual int Add(int value)
    {
      if (m_count == Capacity)
      {
        int num = Capacity * 2;
        // The floor of 1 handles a zero capacity, where doubling would still give 0.
        int capacity = ((num > 1) ? num : 1);
        SetCapacity(capacity);
      }
      m_imp[m_count] = value;
      int result = m_count++;
      return result;
    }

    public virtual void AddRange(int[] range)
    {
      if (range == null)
      {
        throw new ArgumentNullException("range");
      }
      // Example: Count 8, capacity 10, 5 new items need 13, so doubling to 20 is enough; 30 new
      // items need 38, which beats 20 and is used instead.
      int num = m_count + range.Length;
      if (Capacity < num)
      {
        int num2 = Capacity * 2;
        int capacity = ((num2 > num) ? num2 : num);
        SetCapacity(capacity);
      }
      range.CopyTo(m_imp, m_count);
      m_count = num;
    }

    /// <summary>
    /// Linear scan of the live items that returns the first match, or -1 when nothing matches or
    /// the list is empty.
    /// </summary>
    public virtual int IndexOf(int value)
    {
      int i = 0;
      int num = m_count;
      if (0 < num)
      {
        while (m_imp[i] != value)
        {
          i++;
          if (i >= num)
          {
            return -1;
          }
        }
        return i;
      }
      return -1;
    }

    /// <summary>
    /// Only an index inside the current range is accepted; inserting at index Count throws, so
    /// appending goes through Add.
    /// </summary>
    public virtual void Insert(int index, int value)
    {
      if (index >= 0)
      {
        int num = m_count;
        if (index < num)
        {
          if (num == Capacity)
          {
            int num2 = Capacity * 2;
            int capacity = ((num2 > 1) ? num2 : 1);
            SetCapacity(capacity);
          }
          // Shifts items from index onward one slot right before writing, so the array must
          // already have a free slot, which the growth step above ensures.
          Array.Copy(m_imp, index, m_imp, index + 1, num - index);
          m_imp[index] = value;
          m_count++;
          return;
        }
      }
      throw new ArgumentOutOfRangeException("index");
    }

    public virtual void Remove(int value)
    {
      // A value that is not present makes IndexOf return -1, and RemoveAt then throws
      // ArgumentOutOfRangeException.
      RemoveAt(IndexOf(value));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Contains(int value)
    {
      if (IndexOf(value) < 0)
      {
        return false;
      }
      return true;
    }

    public virtual void CopyTo(int[] array, int index)
    {
      Array.Copy(m_imp, 0, array, index, m_count);
    }

    public virtual int[] ToArray()
    {
      int num = m_count;
      int[] array = new int[num];
      Array.Copy(m_imp, 0, array, 0, num);
      return array;
    }
  }

  public sealed class IntegerCollectionEnumerator: System.Collections.IEnumerator
  {
    // Fields
    IntegerCollection m_col;
    Int32 m_i;
    // Default constructor
    public IntegerCollectionEnumerator(IntegerCollection col)
    {
      m_col = col;
      // Starts before the first item, so MoveNext must be called once before Current is read.
      this.m_i = -1;
    }
    public int Current
    {
      get
      {
        // Goes through the bounds-checked indexer, so reading Current before the first MoveNext or
        // after the end throws ArgumentOutOfRangeException.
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
  /// Read-only view of Count ints at a native pointer; it hands null to the base class, so its
  /// storage is m_pImp, and every mutating member throws NotSupportedException.
  /// </summary>
  internal sealed class ReadOnlyIntegerCollectionOnUnmanagedStorage : IntegerCollection, System.IDisposable
  {
    unsafe int* m_pImp;
    public unsafe ReadOnlyIntegerCollectionOnUnmanagedStorage(int *pArray, uint count) : base(null, (int)count)
    {
      m_pImp=pArray;
    }
    public override System.Object SyncRoot
    {
      get
      {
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
      // Reports Count because the native block has no spare room to grow into.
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
        // Reads from the native block rather than m_imp, which is null for this class.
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
        m_pImp=(int *)0;
        GC.KeepAlive(this);
      }
    }
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      unsafe
      {
        // When disposing, only the stored pointer is cleared; nothing here frees the native block
        // itself.
        if(disposing)
        {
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
