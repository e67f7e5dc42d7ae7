/*
 * A growable list of Point3d values backed by a managed array and paired with a native point array
 * that the base wrapper owns. Add, AddRange and Insert grow the array through SetCapacity, while
 * RemoveAt and Clear only move items or reset the count. IndexOf, Contains and Remove compare with
 * Point3d's tolerant != rather than exact values. The non-generic IList members unbox their
 * argument and forward to the typed ones.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;
using NativeCore;

namespace Autodesk.AutoCAD.Geometry
{
	/// <summary>
	/// Growable list of points; only the first m_count slots of m_imp hold live items.
	/// </summary>
	[Wrapper("AcGePoint3dArray")]
	public class Point3dCollection : DisposableWrapper, IList
	{
		private int m_count;

		/// <summary>
		/// Starts with ten slots unless a constructor replaces it; Capacity reports its length, not
		/// the number of items.
		/// </summary>
		private Point3d[] m_imp = new Point3d[10];

		public const int DefaultSize = 10;

		private void Grow(int hint)
		{
			int num = Capacity * 2;
			int value = ((num > hint) ? num : hint);
			SetCapacity(value);
		}

		/// <summary>
		/// Copies the m_count live items into a new array of the given size; value must be at least
		/// m_count or the copy throws.
		/// </summary>
		private void SetCapacity(int value)
		{
			Point3d[] array = new Point3d[value];
			CopyTo(array, 0);
			m_imp = array;
		}

		private void Copy(Point3d[] source, int sourceIndex, Point3d[] destination, int destinationIndex, int length)
		{
			Array.Copy(source, sourceIndex, destination, destinationIndex, length);
		}

		/// <summary>The native array; the native core fills the collection through it.</summary>
		internal unsafe gj* GetImpObj()
		{
			// Before handing out the pointer, records this wrapper in the state kept for that
			// native object under "Array.Wrapper".
			NativeHeap.State(UnmanagedObject).Set("Array.Wrapper", this);
			return (gj*)UnmanagedObject.ToPointer();
		}

		/// <summary>
		/// Returns the backing array itself, not a copy, including the unused slots past Count.
		/// </summary>
		internal Point3d[] GetInternalArray()
		{
			return m_imp;
		}

		internal void SetInternalArray(Point3d[] value, int count)
		{
			m_imp = value;
			m_count = count;
		}

		/// <summary>
		/// Copies values, so the caller's array stays independent; Capacity starts equal to the
		/// number of points.
		/// </summary>
		public Point3dCollection(Point3d[] values) : base(NativeHeap.New("AcGePoint3dArray"), true)
		{
			m_imp = new Point3d[values.Length];
			m_count = values.Length;
			values.CopyTo(m_imp, 0);
		}

		/// <summary>
		/// Count starts at zero; a capacity of 0 is allowed because Add grows to at least one slot.
		/// </summary>
		public Point3dCollection(int capacity) : base(NativeHeap.New("AcGePoint3dArray"), true)
		{
			m_imp = new Point3d[capacity];
		}

		public Point3dCollection() : base(NativeHeap.New("AcGePoint3dArray"), true)
		{
		}

		/// <summary>
		/// Adopts the given array directly, so the caller must not reuse it afterwards.
		/// </summary>
		/// <summary>Wraps a native point array that the native core made; its points are copied in.</summary>
		internal Point3dCollection(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
			// A zero pointer skips the state lookup. Values that are found are cloned, so later
			// changes to the stored array are not seen here; with no values the default ten empty
			// slots remain.
			Point3d[] values = unmanagedPointer == IntPtr.Zero ? null : NativeHeap.State(unmanagedPointer).Get<Point3d[]>("Array.Values");
			if (values != null)
			{
				m_imp = (Point3d[])values.Clone();
				m_count = values.Length;
			}
		}

		/// <summary>
		/// Adopts values without copying, so m_imp and the caller's array are the same object
		/// afterwards.
		/// </summary>
		internal Point3dCollection(Point3d[] values, int count) : base(NativeHeap.New("AcGePoint3dArray"), true)
		{
			m_imp = values;
			m_count = count;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal static bool IsEqualTo(Point3dCollection a, Point3dCollection b, Tolerance tolerance)
		{
			// Exactly one null means unequal and both null means equal; only after that are counts
			// and points compared.
			if ((a == null) != (b == null))
			{
				return false;
			}
			if (a == null && b == null)
			{
				return true;
			}
			if (a.Count != b.Count)
			{
				return false;
			}
			int i = 0;
			if (0 < a.Count)
			{
				// Compares pairwise with Point3d.IsEqualTo, so points match when they are within
				// tolerance.EqualPoint of each other; the first mismatch returns false.
				while (a[i].IsEqualTo(b[i], tolerance))
				{
					i++;
					if (i >= a.Count)
					{
						return true;
					}
				}
				return false;
			}
			return true;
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
				// The unboxing cast throws InvalidCastException for a value that is not a Point3d.
				this[index] = (Point3d)value;
			}
		}

		int IList.Add(object value) { return Add((Point3d)value); }
		bool IList.Contains(object value) { return Contains((Point3d)value); }
		int IList.IndexOf(object value) { return IndexOf((Point3d)value); }
		void IList.Insert(int index, object value) { Insert(index, (Point3d)value); }
		void IList.Remove(object value) { Remove((Point3d)value); }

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

		public virtual Point3d this[int index]
		{
			get
			{
				// Slots between Count and Capacity exist in m_imp but are rejected, because they
				// hold stale or default points.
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
					// Shifts the items after index one place left; the old last slot keeps a stale
					// copy that Count now excludes.
					Array.Copy(m_imp, index + 1, m_imp, index, num - index - 1);
					m_count--;
					return;
				}
			}
			throw new ArgumentOutOfRangeException("index");
		}

		public virtual void Clear()
		{
			// Only the count is reset; capacity and old slot contents remain.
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
			set
			{
				// Setting a capacity below the live count throws.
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

		/// <summary>
		/// The enumerator type is internal, so it is returned as IEnumerator.
		/// </summary>
		public virtual IEnumerator GetEnumerator()
		{
			return new Point3dCollectionEnumerator(this);
		}

		public virtual void TrimToSize()
		{
			// Capacity becomes exactly Count; on an empty list that is zero, which the next Add
			// grows to one.
			Point3d[] array = new Point3d[m_count];
			CopyTo(array, 0);
			m_imp = array;
		}

		public virtual int Add(Point3d value)
		{
			if (m_count == Capacity)
			{
				// Doubling keeps repeated Add calls cheap on average: 10 full slots grow to 20,
				// and 0 grows to 1 because 0 * 2 would leave no room.
				int num = Capacity * 2;
				int capacity = ((num > 1) ? num : 1);
				SetCapacity(capacity);
			}
			m_imp[m_count] = value;
			// Post-increment returns the index the point was stored at, as IList.Add expects.
			int result = m_count++;
			return result;
		}

		public virtual void AddRange(Point3d[] range)
		{
			if (range == null)
			{
				throw new ArgumentNullException("range");
			}
			int num = m_count + range.Length;
			// Grows to the larger of twice the capacity and the needed size: with 8 of 10 slots
			// used, adding 5 needs 13 and gets 20, while adding 30 needs 38 and gets 38.
			if (Capacity < num)
			{
				int num2 = Capacity * 2;
				int capacity = ((num2 > num) ? num2 : num);
				SetCapacity(capacity);
			}
			range.CopyTo(m_imp, m_count);
			m_count = num;
		}

		public virtual int IndexOf(Point3d value)
		{
			int i = 0;
			int num = m_count;
			if (0 < num)
			{
				// != is Point3d's tolerant comparison, so the first point within
				// Tolerance.Global.EqualPoint of value matches, not only an exact copy.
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

		public virtual void Insert(int index, Point3d value)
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
					// After any growth, the items from index onward move one place right to free
					// the slot.
					Array.Copy(m_imp, index, m_imp, index + 1, num - index);
					m_imp[index] = value;
					m_count++;
					return;
				}
			}
			throw new ArgumentOutOfRangeException("index");
		}

		public virtual void Remove(Point3d value)
		{
			RemoveAt(IndexOf(value));
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool Contains(Point3d value)
		{
			if (IndexOf(value) < 0)
			{
				return false;
			}
			return true;
		}

		public virtual void CopyTo(Point3d[] array, int index)
		{
			Array.Copy(m_imp, 0, array, index, m_count);
		}

		public virtual Point3d[] ToArray()
		{
			int num = m_count;
			Point3d[] array = new Point3d[num];
			Array.Copy(m_imp, 0, array, 0, num);
			return array;
		}
	}
}
