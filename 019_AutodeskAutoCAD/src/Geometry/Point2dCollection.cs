/*
 * Keeps Point2d values in a growable array that implements the non-generic IList, with m_imp as
 * the backing store and m_count as the number of live elements at its front. When full, the adding
 * paths grow capacity by doubling or to the size needed, reallocating through SetCapacity, which
 * copies only the live elements into the new array. The IList members cast object values and
 * forward to the typed members, and the enumerator walks the list by index through the
 * bounds-checked indexer. Internal GetInternalArray and SetInternalArray hand out and take in the
 * backing array without copying, and Marshaler exposes them publicly.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry
{
  [Wrapper("AcGePoint2dArray")]
  public class Point2dCollection : IList
  {
    /// <summary>
    /// Number of live elements; slots of m_imp from m_count up to its Length are spare capacity.
    /// </summary>
    private int m_count;
    public const int DefaultSize = 10;

    /// <summary>
    /// Picks the larger of double the capacity and the hint: with capacity 10, a hint of 25 gives
    /// 25 and a hint of 15 gives 20.
    /// </summary>
    private void Grow(int hint) 
    {
      int value = this.Capacity*2;
      int s = (value > hint) ? value : hint;
      this.SetCapacity(s);
    }

    /// <summary>
    /// The new size must be at least m_count, or the copy of the live elements into the smaller
    /// array throws.
    /// </summary>
    private void SetCapacity(int value)
    {
      Point2d[] destinationArray = new Point2d[value];
      CopyTo(destinationArray, 0);
      m_imp = destinationArray;
    }

    private void Copy(Point2d[] source, int sourceIndex, 
      Point2d[] destination, int destinationIndex, int length)
    {
      Array.Copy(source, sourceIndex, destination, destinationIndex, length);
    }

    /// <summary>
    /// Returns the backing array itself, spare slots included, so only its first Count entries are
    /// meaningful and writes go straight into the collection.
    /// </summary>
    internal Point2d[] GetInternalArray()
    {
      return this.m_imp;
    }

    /// <summary>
    /// Adopts the array as the backing store without copying; count must not exceed value.Length,
    /// or later reads and appends go past its end.
    /// </summary>
    internal void SetInternalArray(Point2d[] value, int count)
    {
      this.m_imp = value; 
      this.m_count = count;
    }

    /// <summary>
    /// Copies the values, so later changes to the caller's array do not reach the collection; a
    /// null array throws when its Length is read.
    /// </summary>
    public Point2dCollection(Point2d[] values) 
    {
      m_imp = new Point2d[values.Length];
      m_count = values.Length;
      values.CopyTo(m_imp, 0);
    }

    /// <summary>
    /// Count starts at zero; a capacity of 0 is allowed because Add grows it to 1.
    /// </summary>
    public Point2dCollection(int capacity)
    {
      m_imp = new Point2d[capacity];
    }

    /// <summary>
    /// Field initializers run before constructor bodies, so the other constructors replace this
    /// default array of DefaultSize slots.
    /// </summary>
    private Point2d[] m_imp = new Point2d[10];
    public Point2dCollection() {}

    /// <summary>
    /// Shares the caller's array rather than copying it.
    /// </summary>
    internal Point2dCollection(Point2d[] values, int count)
    {
      m_imp = values;
      m_count = count;
    }
    
    /// <summary>
    /// Two nulls are equal and one null is not; otherwise the counts must match and each pair at
    /// the same index must be equal within the tolerance, so order matters.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsEqualTo(Point2dCollection a, 
      Point2dCollection b, Tolerance tolerance)
    {
      if ((a == null) != (b == null))
        return false;
      if ((a == null) && (b == null))
        return true;
      if (a.Count != b.Count)
        return false;
      for (int i = 0; i < a.Count; i++)
      {
        Point2d aval = a[i];
        Point2d bval = b[i];
        if (!aval.IsEqualTo(bval, tolerance))
          return false;
      }
      return true;
    }

    /// <summary>
    /// Copies only the live elements, not the spare capacity.
    /// </summary>
    void ICollection.CopyTo(Array array, int index)
    {
      Array.Copy(this.m_imp, 0, array, index, this.m_count);
    }

    /// <summary>
    /// Values set through IList must be Point2d, or the cast throws.
    /// </summary>
    object IList.this[int index]
    {
      get
      {
        return this[index];
      }
      set
      {
        this[index] = (Point2d)value;
      }
    }

    int IList.Add(object value) { return Add((Point2d)value); }
    bool IList.Contains(object value) { return Contains((Point2d)value); }
    int IList.IndexOf(object value) { return IndexOf((Point2d)value); }
    void IList.Insert(int index, object value) { Insert(index, (Point2d)value); }
    void IList.Remove(object value) { Remove((Point2d)value); }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    /// <summary>
    /// Returns the collection itself; no member here takes a lock.
    /// </summary>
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
    /// Bounds are checked against Count, not Capacity, so spare slots cannot be reached here.
    /// </summary>
    public virtual Point2d this[int index]
    {
      get
      {
        if (index < 0 || index >= m_count)
          throw new ArgumentOutOfRangeException("index");
        return (Point2d)this.m_imp[index];
      }
      set
      {
        if (index < 0 || index >= m_count)
          throw new ArgumentOutOfRangeException("index");
        this.m_imp[index] = value;
      }
    }

    /// <summary>
    /// Shifts the later elements left by one: with Count 5, removing index 1 moves the three
    /// elements at 2..4 to 1..3.
    /// </summary>
    public virtual void RemoveAt(int index)
    {
      if (index < 0 || index >= m_count)
        throw new ArgumentOutOfRangeException("index");
      Point2d[] a = m_imp;
      Array.Copy(a, index + 1, a, index, m_count - index - 1);
      this.m_count--;
    }

    /// <summary>
    /// Only resets the count; the array and its capacity stay as they were.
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
    /// Setting Capacity to exactly Count leaves the array unchanged, and setting it below Count
    /// throws; TrimToSize shrinks the array to Count.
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

    /// <summary>
    /// The enumerator holds no version check, so changes made during enumeration are not detected.
    /// </summary>
    public virtual Point2dCollectionEnumerator GetEnumerator()
    {
      return new Point2dCollectionEnumerator(this);
    }

    public virtual void TrimToSize()
    {
      Point2d[] destinationArray = new Point2d[this.m_count];
      this.CopyTo(destinationArray, 0);
      this.m_imp = destinationArray;
    }

    /// <summary>
    /// Doubles the capacity when full, with 1 as the minimum so an empty array can grow; returns
    /// the index of the new element.
    /// </summary>
    public virtual int Add(Point2d value)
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
    /// Grows to the larger of double the capacity and the needed count: with capacity 10 and Count
    /// 8, adding 5 gives 20 and adding 30 gives 38.
    /// </summary>
    public virtual void AddRange(Point2d[] range)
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
    /// Uses exact equality, not a tolerance, and returns the first match or -1.
    /// </summary>
    public virtual int IndexOf(Point2d value)
    {
      for (int i = 0; i < m_count; i++)
      {
        if ((Point2d)this.m_imp[i] == value)
        {
          return i;
        }
      }
      return -1;
    }

    /// <summary>
    /// The index must name an existing element, so an empty collection rejects every Insert; Add
    /// appends at the end. The elements from index onward move right by one.
    /// </summary>
    public virtual void Insert(int index, Point2d value)
    {
      if (index < 0 || index >= m_count)
        throw new ArgumentOutOfRangeException("index");
      if (this.m_count == this.Capacity)
      {
        int value2 = this.Capacity*2;
        int s = (value2 > 1) ? value2 : 1;
        SetCapacity(s);
      }
      Point2d[] a = this.m_imp;
      Array.Copy(a, index, a, index + 1, this.m_count - index);
      a[index] = value;
      this.m_count++;
    }

    /// <summary>
    /// A value that is not found gives -1 from IndexOf, and RemoveAt then throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public virtual void Remove(Point2d value)
    {
      RemoveAt(IndexOf((Point2d)value));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Contains(Point2d value)
    {
      return this.IndexOf(value) >= 0;
    }

    public virtual void CopyTo(Point2d[] array, int index)
    {
      Array.Copy(this.m_imp, 0, array, index, this.m_count);
    }

    /// <summary>
    /// Returns a new array sized exactly to Count.
    /// </summary>
    public virtual Point2d[] ToArray()
    {
      Point2d[] array = new Point2d[this.m_count];
      Array.Copy(this.m_imp, 0, array, 0, this.m_count);
      return array;
    }
  }

  /// <summary>
  /// Starts before the first element at -1; MoveNext advances the index before comparing it with
  /// the current Count.
  /// </summary>
  public sealed class Point2dCollectionEnumerator : IEnumerator {
    private Point2dCollection m_col;
    private int m_i;

    object System.Collections.IEnumerator.Current {
      get {
        try
        {
          return m_col[m_i];
        }
        finally{GC.KeepAlive(this);}
      }
    }
    public Point2dCollectionEnumerator(Point2dCollection col)
    {
        m_col = col;
        m_i = -1;
    }

    /// <summary>
    /// Reading Current before the first MoveNext or after the end throws from the collection's
    /// indexer.
    /// </summary>
    public Point2d Current 
    {
        get
        {
          try{return m_col[m_i];}
          finally{GC.KeepAlive(this);}
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool MoveNext()
    {
        m_i++;
        try{
        return m_i < m_col.Count;
        } finally{GC.KeepAlive(this);}
    }

    public void Reset()
    {
        m_i = -1;
    }
  }

}
