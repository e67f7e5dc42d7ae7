/*
 * Managed list wrapper over a native curve collection held by DisposableWrapper. The non-generic
 * IList and ICollection members cast their object arguments to Curve3d and forward them to the
 * typed members, so an argument of any other type fails at the cast.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.Geometry;

public sealed partial class Curve3dCollection : DisposableWrapper, IList, ICollection, IEnumerable
{
	internal Curve3dCollection(IntPtr unamanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unamanagedPointer, autoDelete)
	{
	}

	/// <summary>
	/// KeepAlive stops the wrapper from being collected, and its native object from being released,
	/// before the raw pointer has been read.
	/// </summary>
	internal unsafe ags* GetImpObj()
	{
		IntPtr intPtr = UnmanagedObject;
		void* ptr = intPtr.ToPointer();
		GC.KeepAlive(this);
		return (ags*)ptr;
	}

	public bool IsFixedSize
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	public bool IsReadOnly
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	public IEnumerator GetEnumerator()
	{
		return new Curve3dCollectionEnumerator(this);
	}

	/// <summary>
	/// Writes element i to array[index + i] for each i below Count, and reads Count again on each
	/// pass. An empty collection writes nothing. The array needs room for Count slots starting at
	/// index.
	/// </summary>
	public void CopyTo(Curve3d[] array, int index)
	{
		int i = 0;
		if (i < Count)
		{
			do
			{
				Curve3d curve3d = this[i];
				array[i + index] = curve3d;
				i++;
			}
			while (i < Count);
		}
	}

	/// <summary>
	/// The curve must be found, or an ArgumentException is thrown, and the assert expects it not to
	/// be auto-deleting while it is in the collection. After the native removal at that index,
	/// AutoDelete is switched on for the removed curve.
	/// </summary>
	public unsafe void Remove(Curve3d value)
	{
		int index = IndexOf(value);
		if (index == -1)
		{
			throw new ArgumentException();
		}
		bool notAutoDelete = !value.AutoDelete;
		DebugUtil.Assert(notAutoDelete);
		Module1.tnk(GetImpObj(), index);
		value.AutoDelete = true;
		GC.KeepAlive(this);
	}

	object IList.this[int index]
	{
		get
		{
			return this[index];
		}
		set
		{
			this[index] = (Curve3d)value;
		}
	}

	/// <summary>
	/// No synchronization object is offered: SyncRoot is null and IsSynchronized is false.
	/// </summary>
	object ICollection.SyncRoot => null;

	bool ICollection.IsSynchronized
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	int IList.Add(object value)
	{
		return Add((Curve3d)value);
	}

	int IList.IndexOf(object value)
	{
		return IndexOf((Curve3d)value);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	bool IList.Contains(object value)
	{
		return Contains((Curve3d)value);
	}

	void IList.Remove(object value)
	{
		Remove((Curve3d)value);
	}

	void IList.Insert(int index, object value)
	{
		Insert(index, (Curve3d)value);
	}

	/// <summary>
	/// Same loop as the typed CopyTo, but it goes through Array.SetValue, so a target array of an
	/// unsuitable element type fails at run time.
	/// </summary>
	void ICollection.CopyTo(Array array, int index)
	{
		int i = 0;
		if (i < Count)
		{
			do
			{
				array.SetValue(this[i], i + index);
				i++;
			}
			while (i < Count);
		}
		GC.KeepAlive(this);
	}
}
