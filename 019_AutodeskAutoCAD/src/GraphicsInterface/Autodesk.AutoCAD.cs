/*
 * Two wrapper classes expose unmanaged arrays, one of linetypes and one of 2D curves, as
 * non-generic IList collections. Each derives from DisposableWrapper, which holds the native
 * pointer, and GetImpObj casts that pointer for the native calls. Copying and non-generic access
 * go element by element through the typed indexer and Count. Remove looks an item up with IndexOf
 * before deleting it by position. For curves, Remove also passes ownership of the removed native
 * curve to its managed wrapper.
 */
namespace Autodesk.AutoCAD.GraphicsInterface
{
  [global::Autodesk.AutoCAD.Runtime.Wrapper("AcArray<AcGiLineType>")]
  public sealed partial class LinetypeCollection : global::Autodesk.AutoCAD.Runtime.DisposableWrapper, global::System.Collections.IList
  {
    /// <summary>
    /// GC.KeepAlive keeps the wrapper reachable until the pointer has been read and cast, so it
    /// cannot be finalized partway through.
    /// </summary>
    internal unsafe hc* GetImpObj() { var __ptr = UnmanagedObject; var __result = (hc*)__ptr.ToPointer(); global::System.GC.KeepAlive(this); return __result; }
    
    /// <summary>
    /// autoDelete goes to the base wrapper, which uses it to decide whether the unmanaged array is
    /// deleted along with the wrapper.
    /// </summary>
    internal LinetypeCollection(global::System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
    
    /// <summary>
    /// Element i goes to array[index + i]. For example, with Count 3 and index 2, slots 2, 3 and 4
    /// are filled, so the array needs room for that span.
    /// </summary>
    public void CopyTo(global::Autodesk.AutoCAD.GraphicsInterface.Linetype[] array, int index)
    {
      for (var i = 0;i < Count; i++)
      {
        var value = this[i];
        array[i + index] = value;
      }
    }
    
    void global::System.Collections.ICollection.CopyTo(global::System.Array array, int index)
    {
      for (var i = 0;i < Count; i++)
        array.SetValue(this[i], i + index);
      // Keeps the collection reachable until every element has been copied through the indexer.
      global::System.GC.KeepAlive(this);
    }
    
    object global::System.Collections.ICollection.SyncRoot
    {
      get
      {
        return null;
      }
    }
    
    bool global::System.Collections.ICollection.IsSynchronized
    {
      get
      {
        return false;
      }
    }
    
    bool global::System.Collections.IList.IsFixedSize
    {
      get
      {
        return false;
      }
    }
    
    bool global::System.Collections.IList.IsReadOnly
    {
      get
      {
        return false;
      }
    }
    
    public unsafe void Remove(global::Autodesk.AutoCAD.GraphicsInterface.Linetype value)
    {
      var index = IndexOf(value);
      // IndexOf returns -1 when the linetype is absent, so removing a missing item throws
      // ArgumentException instead of silently doing nothing.
      if (index == -1)
        throw new global::System.ArgumentException();
      Module1.tyg((hc*)GetImpObj(), index);
      global::System.GC.KeepAlive(this);
    }
    
    object global::System.Collections.IList.this[int index]
    {
      get
      {
        return (object)this[index];
      }
      set
      {
        // Assigning through the non-generic IList indexer throws NotSupportedException, whatever
        // value is passed.
        throw new global::System.NotSupportedException();
      }
    }
    
    public global::System.Collections.IEnumerator GetEnumerator()
    {
      // The enumerator is built over this collection and reads from it as it advances.
      return new global::LinetypeCollectionEnumerator(this);
    }
  }
}

namespace Autodesk.AutoCAD.Geometry
{
  public sealed partial class Curve2dCollection : global::Autodesk.AutoCAD.Runtime.DisposableWrapper, global::System.Collections.IList
  {
    internal Curve2dCollection(global::System.IntPtr unamanagedPointer, bool autoDelete) : base(unamanagedPointer, autoDelete)
    {
    }
    
    internal unsafe ajf* GetImpObj() { var __ptr = UnmanagedObject; var __result = (ajf*)__ptr.ToPointer(); global::System.GC.KeepAlive(this); return __result; }
    
    public bool IsFixedSize
    {
      get
      {
        return false;
      }
    }
    
    public bool IsReadOnly
    {
      get
      {
        return false;
      }
    }
    
    public global::System.Collections.IEnumerator GetEnumerator()
    {
      return new global::Autodesk.AutoCAD.Geometry.Curve2dCollectionEnumerator(this);
    }
    
    public void CopyTo(global::Autodesk.AutoCAD.Geometry.Curve2d[] array, int index)
    {
      for (var i = 0;i < Count; i++)
      {
        var value = this[i];
        array[i + index] = value;
      }
    }
    
    public unsafe void Remove(global::Autodesk.AutoCAD.Geometry.Curve2d value)
    {
      var index = IndexOf(value);
      if (index == -1)
        throw new global::System.ArgumentException();
      // A curve held by the collection must not be auto-deleting by its wrapper, or the native
      // memory would have two owners.
      global::Autodesk.AutoCAD.Internal.DebugUtil.Assert(value.AutoDelete == false);
      Module1.tni((ajf*)GetImpObj(), index);
      // After the native removal, the managed Curve2d takes over deleting its unmanaged curve.
      value.AutoDelete = true;
      global::System.GC.KeepAlive(this);
    }
    
    object global::System.Collections.IList.this[int index]
    {
      get
      {
        return (object)this[index];
      }
      set
      {
        // The value is cast to Curve2d, so a value of another type throws InvalidCastException
        // before anything is stored.
        this[index] = (global::Autodesk.AutoCAD.Geometry.Curve2d)value;
      }
    }
    
    object global::System.Collections.ICollection.SyncRoot
    {
      get
      {
        return null;
      }
    }
    
    bool global::System.Collections.ICollection.IsSynchronized
    {
      get
      {
        return false;
      }
    }
    
    /// <summary>
    /// Each non-generic IList member casts to Curve2d and forwards to the typed overload, so a
    /// wrong element type fails with InvalidCastException.
    /// </summary>
    int global::System.Collections.IList.Add(object value)
    {
      return Add((global::Autodesk.AutoCAD.Geometry.Curve2d)value);
    }
    
    int global::System.Collections.IList.IndexOf(object value)
    {
      return IndexOf((global::Autodesk.AutoCAD.Geometry.Curve2d)value);
    }
    
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    bool global::System.Collections.IList.Contains(object value)
    {
      return Contains((global::Autodesk.AutoCAD.Geometry.Curve2d)value);
    }
    
    void global::System.Collections.IList.Remove(object value)
    {
      Remove((global::Autodesk.AutoCAD.Geometry.Curve2d)value);
    }
    
    void global::System.Collections.IList.Insert(int index, object value)
    {
      Insert(index, (global::Autodesk.AutoCAD.Geometry.Curve2d)value);
    }
    
    void global::System.Collections.ICollection.CopyTo(global::System.Array array, int index)
    {
      for (var i = 0;i < Count; i++)
        array.SetValue(this[i], i + index);
      global::System.GC.KeepAlive(this);
    }
  }
}
