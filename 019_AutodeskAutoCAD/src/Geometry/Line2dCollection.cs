using System;
using System.Collections;

namespace Autodesk.AutoCAD.Geometry
{
  /// <summary>
  /// Provides a typesafe wrapper for lists of Line2d objects.
  /// </summary>
  public sealed class Line2dCollection : IList
  {
    /// <summary>
    /// Every element lives in this ArrayList. Both the typed members and the IList members go
    /// through it, so elements are stored as object and cast back to Line2d when read.
    /// </summary>
    internal ArrayList Line2dList;

    /// <summary>
    /// The size is not fixed: Add, Insert, Remove, RemoveAt and Clear all change Count.
    /// </summary>
    bool IList.IsFixedSize
    {
      get { return false; }
    }

    bool IList.IsReadOnly
    {
      get { return false; }
    }

    /// <summary>
    /// SyncRoot is null and IsSynchronized is false, so this collection offers no lock object.
    /// Callers sharing it across threads must lock on their own object.
    /// </summary>
    object ICollection.SyncRoot
    {
      get { return null; }
    }

    bool ICollection .IsSynchronized
    {
      get { return false; }
    }

    /// <summary>
    /// Adds the specified Line2d to the end of the collection.
    /// </summary>
    /// <param name="value">The Line2d object to be added.</param>
    /// <returns>The index of the added object.</returns>
    public int Add(Line2d value)
    {
        // KeepAlive keeps this wrapper reachable until the list call has returned. The same
        // pattern follows each member below.
        int rt = ((IList)Line2dList).Add(value);
        GC.KeepAlive(this);
        return rt;
    }

    /// <summary>
    /// Adds the specified Line2d to the end of the collection.
    /// </summary>
    /// <param name="value">The Line2d object to be added.</param>
    /// <returns>The index of the added object.</returns>
    int IList.Add(object value)
    {
        // The cast throws InvalidCastException for any object that is not a Line2d, so the untyped
        // path admits only Line2d values. A null reference passes the cast.
        Line2d typedValue = (Line2d)value;
        int rt = ((IList)Line2dList).Add(typedValue);
        GC.KeepAlive(this);
        return rt;
    }

    /// <summary>
    /// Searches the collection for the specified Line2d object.
    /// </summary>
    /// <param name="value">The Line2d object to be searched for.</param>
    /// <returns>True if the value is found, false if it is not.</returns>
    public bool Contains(Line2d value)
    {
        bool rt = ((IList)Line2dList).Contains(value);
        GC.KeepAlive(this);
        return rt;
    }

    /// <summary>
    /// Searches the collection for the specified Line2d object.
    /// </summary>
    /// <param name="value">The Line2d object to be searched for.</param>
    /// <returns>True if the value is found, false if it is not.</returns>
    bool IList.Contains(object value)
    {
        Line2d typedValue = (Line2d)value;
        bool rt = ((IList)Line2dList).Contains(typedValue);
        return rt;
    }

    /// <summary>
    /// Searches to find the passed Line2d within the collection.
    /// </summary>
    /// <param name="value">The Line2d object to be found.</param>
    /// <returns>The index of the found object, or -1 if it was not found.</returns>
    public int IndexOf(Line2d value)
    {
        // The list is searched from the front, so the first matching element's index is returned,
        // or -1 when the value is absent.
        int rt = ((IList)Line2dList).IndexOf(value);
        GC.KeepAlive(this);
        return rt;
    }

    /// <summary>
    /// Searches to find the passed Line2d within the collection.
    /// </summary>
    /// <param name="value">The Line2d object to be found.</param>
    /// <returns>The index of the found object, or -1 if it was not found.</returns>
    int IList.IndexOf(Object value)
    {
        Line2d typedValue = (Line2d)value;
        int rt = ((IList)Line2dList).IndexOf(typedValue);
        GC.KeepAlive(this);
        return rt;
    }
    
    /// <summary>
    /// Inserts the passed Line2d into the collection at the passed index. 
    /// </summary>
    /// <param name="index">Where to insert the value.</param>
    /// <param name="value">The Line2d value to be inserted into the collection.</param>
    public void Insert(int index, Line2d value)
    {
        ((IList)Line2dList).Insert(index, value);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Inserts the passed Line2d into the collection at the passed index. 
    /// </summary>
    /// <param name="index">Where to insert the value.</param>
    /// <param name="value">The Line2d value to be inserted into the collection.</param>
    void IList.Insert(int index, object value)
    {
        Line2d typedValue = (Line2d)value;
        ((IList)Line2dList).Insert(index, typedValue);
        GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Removes the passed Line2d from the collection. 
    /// </summary>
    /// <param name="value">The Line2d value to be removed from the collection.</param>
    public void Remove(Line2d value)
    {
        ((IList)Line2dList).Remove(value);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Removes the passed Line2d from the collection. 
    /// </summary>
    /// <param name="value">The Line2d value to be removed from the collection.</param>
    void IList.Remove(object value)
    {
        Line2d typedValue = (Line2d)value;
        ((IList)Line2dList).Remove(typedValue);
        GC.KeepAlive(this);
    }

    object IList.this[int index]
    {
        get
        {
            // Returns the stored element as object. Throws ArgumentOutOfRangeException when index
            // is outside 0 to Count - 1.
            object rt = ((IList)Line2dList)[index];
            GC.KeepAlive(this);
            return rt;
        }
        set
        {	((IList)Line2dList)[index] = value;
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Copies the entire collection to a compatible one-dimensional
    /// Array, starting at the specified index of the target array.
    /// </summary>
    public void CopyTo(Line2d[] array, int index)
    {
        // Element c goes to array[c + index]. For example, 3 elements copied at index 2 fill slots
        // 2, 3 and 4. The array needs at least index + Count slots; otherwise an exception is
        // thrown partway through, and the slots already written stay written.
        for (int c = 0; c < Count; c++)
        {
            object rt = (Line2d)((IList)Line2dList)[c];
            GC.KeepAlive(this);
            array[c + index] = (Line2d)rt;
        }
    }

    /// <summary>
    /// Copies the entire collection to a compatible one-dimensional
    /// Array, starting at the specified index of the target array.
    /// </summary>
    void ICollection.CopyTo(Array array, int index)
    {
        for (int c = 0; c < Count; c++)
        {
            object rt = (Line2d)((IList)Line2dList)[c];
            GC.KeepAlive(this);
            // SetValue checks each element against the array's element type, so an array that
            // cannot hold Line2d throws on the first element.
            array.SetValue(rt, c + index);
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Initializes a new instance of the "Line2dCollection" class.
    /// </summary>
    public Line2dCollection()
    {
        // A new collection starts empty, with Count 0.
        Line2dList = new ArrayList();
    }
    
	/// <summary>
	/// Represents the entry at the specified index of the Line2d.
	/// </summary>
	/// <param name="index">The zero-based index of the entry to locate in the collection.</param>
	/// <value>
	/// The entry at the specified index of the collection.
	/// <exception cref="System.ArgumentOutOfRangeException">
	/// <paramref name="index"/> is outside the valid range of indexes for the collection.</exception></value>
	public Line2d this[int index]
	{
		get
		{
            // An out-of-range index throws ArgumentOutOfRangeException from the ArrayList before
            // any cast.
            object rt = Line2dList[index];
            GC.KeepAlive(this);
            return (Line2d)rt;
        }
		set
        {	Line2dList[index] = value;
            GC.KeepAlive(this);
        }
	}
	
    /// <summary>
    /// Removes the Line2d at the passed index of the collection.
    /// </summary>
    /// <param name="index">The zero-based index of the Line2d to remove.</param>
    public void RemoveAt(int index)
    {
        // Later elements shift down by one, so any index a caller holds beyond this one now points
        // one element further along.
        Line2dList.RemoveAt(index);
        GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Removes all objects from the Collection.
    /// </summary>
    public void Clear()
    {
        Line2dList.Clear();
        GC.KeepAlive(this);
    }

    /// <summary>
	/// The number of elements actually contained in the Collection.
	/// </summary>
	/// <value>
	/// The number of Line2d elements actually contained in 
	/// the Collection.
	/// </value>
	/// <remarks>
	/// The Count property returns the number of Line2d elements 
	/// actually contained in the Collection. It is different from the 
	/// capacity, which is the number of elements that the 
	/// Collection can contain before resizing is required.
	/// </remarks>
	public int  Count
	{
		get
		{
            int rt = Line2dList.Count;
            GC.KeepAlive(this);
            return rt;
        }
	}

    /// <summary>
    /// Returns an enumerator implementing IEnumerator that 
    /// enumerates the contents of the collection.
    /// </summary>
    /// <returns>An interface pointer that implements IEnumerator.</returns>
    public IEnumerator GetEnumerator() 
    {            
        return new Line2dCollectionEnumerator(this);
    }
  }

}
