/*
 * Presents a native crossing array as an IList of MPolygonCrossing. Count comes from the native
 * length on each read, and the object-typed IList members cast their argument and forward it to
 * the typed overloads of the same name. Dispose erases the crossings held by the array and then
 * frees the array.
 */
using System.Runtime.InteropServices;
using System.Collections;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
  [Wrapper("AcDbMPolygonCrossingArray")]
  public sealed partial class MPolygonCrossingCollection : DisposableWrapper, IList
  {
    internal unsafe AcDbMPolygonCrossingArray* GetImpObj()
    {
      return (AcDbMPolygonCrossingArray*)this.UnmanagedObject.ToPointer();
    }

    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing )
    {
      AcDbMPolygonCrossingArray* pThis = GetImpObj();
      if (pThis != null)
      {
        // The crossings are erased while the array pointer is still valid, before delete frees it.
        MPolygonCrossingCollection.eraseAllCrossings(pThis);
        delete(pThis);
      }
    }

    //
    // ICollection members
    //
    public void CopyTo( MPolygonCrossing[] array, int index )
    {
      // Copies Count items starting at array[index]. With index 3 and Count 2 it writes array[3]
      // and array[4], and the array's own indexer throws if it is too short.
      int n = 0;
      while (n < Count)
      {
        array[n + index] = this[n];
        ++n;
      }
    }
    void ICollection.CopyTo( System.Array array, int index )
    {
      // Goes through IList on both sides so that any System.Array can be filled with the
      // object-typed items.
      int n = 0;
      while (n < Count)
      {
        ((IList)array)[n + index] = ((IList)this)[n];
        ++n;
      }
    }
    object ICollection.SyncRoot
    {
      // Returns null, so no lock object is offered for synchronizing.
      get { return null; }
    }
    bool ICollection.IsSynchronized
    {
      [return: MarshalAs(UnmanagedType.U1)] get { return false; }
    }

    public unsafe int Count
    {
      get { return GetImpObj()->length(); }
    }

    public System.Collections.IEnumerator GetEnumerator()
    {
      // The enumerator reads Count live, so the length is checked again at each step.
      return new MPolygonCrossingEnumerator(this);
    }

    //
    // IList members
    //
    bool IList.IsFixedSize
    {
      [return: MarshalAs(UnmanagedType.U1)] get { return false; }
    }
    bool IList.IsReadOnly
    {
      [return: MarshalAs(UnmanagedType.U1)] get { return false; }
    }
    int IList.Add( object value )
    {
      // An argument of another type fails at the cast with InvalidCastException.
      return Add( (MPolygonCrossing)value );
    }

    [return:MarshalAs(UnmanagedType.U1)] bool IList.Contains( object value )
    {
      return Contains((MPolygonCrossing)value);
    }

    int IList.IndexOf( object value )
    {
      return IndexOf( (MPolygonCrossing)value );
    }

    void IList.Insert( int index, object value )
    {
      Insert( index, (MPolygonCrossing)value );
    }

    void IList.Remove( object value )
    {
      Remove( (MPolygonCrossing)value );
    }

    object IList.this[int index]
    {
      get { return this[index]; }
      // The setter casts in the same way before it stores the value.
      set { this[index] = (MPolygonCrossing)value; }
    }
  }
}
