/*
 * Keeps Vector2d values in a growable IList, built the same way as the Point2d collection: m_imp
 * is the backing array and m_count the number of live elements at its front. The adding paths
 * reallocate through SetCapacity, which copies only the live elements, and the IList members cast
 * object values and forward to the typed members. Enumeration steps by index through the
 * bounds-checked indexer. The internal array accessors share the backing array without copying,
 * and Marshaler exposes them publicly.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
  [Wrapper("AcGeVector2dArray")]
  public class Vector2dCollection : IList
  {
    /// <summary>
    /// Live element count; the rest of m_imp is unused capacity.
    /// </summary>
    private int m_count;
    public const int DefaultSize = 10;

    /// <summary>
    /// With capacity 8, a hint of 20 gives 20 and a hint of 12 gives 16.
    /// </summary>
    private void Grow(int hint) 
    {
      int value = this.Capacity*2;
      int s = (value > hint) ? value : hint;
      this.SetCapacity(s);
    }

    /// <summary>
    /// Allocates the new array and copies the first m_count elements into it; a size below m_count
    /// makes that copy throw.
    /// </summary>
    private void SetCapacity(int value)
    {
      Vector2d[] destinationArray = new Vector2d[value];
      CopyTo(destinationArray, 0);
      m_imp = destinationArray;
    }

    private void Copy(Vector2d[] source, int sourceIndex, 
      Vector2d[] destination, int destinationIndex, int length)
    {
      Array.Copy(source, sourceIndex, destination, destinationIndex, length);
    }

    /// <summary>
    /// The array returned is the live store, with Length equal to Capacity rather than Count.
    /// </summary>
    internal Vector2d[] GetInternalArray()
    {
      return this.m_imp;
    }

    /// <summary>
    /// Takes the caller's array as the store without copying; count must fit within it.
    /// </summary>
    internal void SetInternalArray(Vector2d[] value, int count)
    {
      this.m_imp = value; 
      this.m_count = count;
    }

    /// <summary>
    /// Copies the input, so the collection owns its array; a null input throws.
    /// </summary>
    public Vector2dCollection(Vector2d[] values) 
    {
      m_imp = new Vector2d[values.Length];
      m_count = values.Length;
      values.CopyTo(m_imp, 0);
    }

    public Vector2dCollection(int capacity)
    {
      m_imp = new Vector2d[capacity];
    }

    /// <summary>
    /// Default store of DefaultSize slots; constructors with an argument replace it.
    /// </summary>
    private Vector2d[] m_imp = new Vector2d[10];
    public Vector2dCollection() {}

    internal Vector2dCollection(Vector2d[] values, int count)
    {
      m_imp = values;
      m_count = count;
    }
    
    /// <summary>
    /// Null equals only null; otherwise equal counts and each index pair equal within the
    /// tolerance.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsEqualTo(Vector2dCollection a, 
      Vector2dCollection b, Tolerance tolerance)
    {
      if ((a == null) != (b == null))
        return false;
      if ((a == null) && (b == null))
        return true;
      if (a.Count != b.Count)
        return false;
      for (int i = 0; i < a.Count; i++)
      {
        Vector2d aval = a[i];
        Vector2d bval = b[i];
        if (!aval.IsEqualTo(bval, tolerance))
          return false;
      }
      return true;
    }

    void ICollection.CopyTo(Array array, int index)
    {
      Array.Copy(this.m_imp, 0, array, index, this.m_count);
    }

    /// <summary>
    /// Setting a value that is not a Vector2d throws from the cast.
    /// </summary>
    object IList.this[int index]
    {
      get
      {
        return this[index];
      }
      set
      {
        this[index] = (Vector2d)value;
      }
    }

    int IList.Add(object value) { return Add((Vector2d)value); }
    bool IList.Contains(object value) { return Contains((Vector2d)value); }
    int IList.IndexOf(object value) { return IndexOf((Vector2d)value); }
    void IList.Insert(int index, object value) { Insert(index, (Vector2d)value); }
    void IList.Remove(object value) { Remove((Vector2d)value); }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    public virtual Object SyncRoot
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
    /// The range is 0 to Count - 1; spare capacity is unreachable.
    /// </summary>
    public virtual Vector2d this[int index]
    {
      get
      {
        if (index < 0 || index >= m_count)
          throw new ArgumentOutOfRangeException("index");
        return (Vector2d)this.m_imp[index];
      }
      set
      {
        if (index < 0 || index >= m_count)
          throw new ArgumentOutOfRangeException("index");
        this.m_imp[index] = value;
      }
    }

    /// <summary>
    /// With Count 4, removing index 0 copies the three elements at 1..3 down to 0..2, then
    /// decrements the count.
    /// </summary>
    public virtual void RemoveAt(int index)
    {
      if (index < 0 || index >= m_count)
        throw new ArgumentOutOfRangeException("index");
      Vector2d[] a = m_imp;
      Array.Copy(a, index + 1, a, index, m_count - index - 1);
      this.m_count--;
    }

    /// <summary>
    /// Keeps the capacity; only the count goes to zero.
    /// </summary>
    public virtual void Clear()
    {
      m_count = 0;
    }

    public virtual int Count
    {
      get
      {
        return this.m_count;
      }
    }

    /// <summary>
    /// Values below Count throw, and a value equal to Count is a no-op.
    /// </summary>
    public virtual int Capacity
    {
      get
      {
        return this.m_imp.Length;
      }
      set
      {
        int num = this.m_count;
        if (value != num)
        {
          if (value < num)
          {
            throw new ArgumentOutOfRangeException("value");
          }
          this.SetCapacity(value);
        }
      }
    }

    public virtual Vector2dCollectionEnumerator GetEnumerator()
    {
      return new Vector2dCollectionEnumerator(this);
    }

    public virtual void TrimToSize()
    {
      Vector2d[] destinationArray = new Vector2d[this.m_count];
      this.CopyTo(destinationArray, 0);
      this.m_imp = destinationArray;
    }

    /// <summary>
    /// From capacity 0 the first Add grows to 1, then 2, 4, and so on.
    /// </summary>
    public virtual int Add(Vector2d value)
    {
      int num;
      if (this.m_count == this.Capacity)
      {
        int num2 = this.Capacity*2;
        int num3 = (num2 > 1) ? num2 : 1;
        this.SetCapacity(num3);
      }
      this.m_imp[m_count] = value;
      num = this.m_count;
      this.m_count = num + 1;
      return num;
    }

    /// <summary>
    /// With capacity 4 and Count 4, adding 3 gives 8, since doubling exceeds the 7 needed.
    /// </summary>
    public virtual void AddRange(Vector2d[] range)
    {
      if (range == null)
      {
        throw new ArgumentNullException("range");
      }
      int num = this.m_count + range.Length;
      if (this.Capacity < num)
      {
        int num2 = this.Capacity*2;
        int num3 = (num2 > num) ? num2 : num;
        SetCapacity(num3);
      }
      range.CopyTo(this.m_imp, this.m_count);
      this.m_count = num;
    }

    /// <summary>
    /// Matches on exact equality only.
    /// </summary>
    public virtual int IndexOf(Vector2d value)
    {
      for (int i = 0; i < m_count; i++)
      {
        if ((Vector2d)this.m_imp[i] == value)
        {
          return i;
        }
      }
      return -1;
    }

    /// <summary>
    /// The index must be below Count, so appending goes through Add; elements from index onward
    /// shift right.
    /// </summary>
    public virtual void Insert(int index, Vector2d value)
    {
      if (index < 0 || index >= m_count)
        throw new ArgumentOutOfRangeException("index");
      if (this.m_count == this.Capacity)
      {
        int value2 = this.Capacity*2;
        int s = (value2 > 1) ? value2 : 1;
        SetCapacity(s);
      }
      Vector2d[] a = this.m_imp;
      Array.Copy(a, index, a, index + 1, this.m_count - index);
      a[index] = value;
      this.m_count++;
    }

    /// <summary>
    /// Throws ArgumentOutOfRangeException when the value is absent, since -1 reaches RemoveAt.
    /// </summary>
    public virtual void Remove(Vector2d value)
    {
      RemoveAt(IndexOf((Vector2d)value));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Contains(Vector2d value)
    {
      return this.IndexOf(value) >= 0;
    }

    public virtual void CopyTo(Vector2d[] array, int index)
    {
      Array.Copy(this.m_imp, 0, array, index, this.m_count);
    }

    public virtual Vector2d[] ToArray()
    {
      Vector2d[] array = new Vector2d[this.m_count];
      Array.Copy(this.m_imp, 0, array, 0, this.m_count);
      return array;
    }
  }
}
