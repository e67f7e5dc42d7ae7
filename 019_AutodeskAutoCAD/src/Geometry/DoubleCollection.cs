/*
 * Keeps doubles in a managed array that grows by doubling, with a count that marks how many
 * leading slots are live. Add, AddRange and Insert grow the array when it is full, RemoveAt and
 * Insert shift the later items with Array.Copy, and every read or copy stops at the count. The
 * IList and ICollection members cast their arguments and forward to the typed members. Internal
 * members share the backing array directly, without copying.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

#nullable disable
namespace Autodesk.AutoCAD.Geometry
{
	/// <summary>
	/// Growable list of doubles; only the first m_count slots of m_imp hold live items.
	/// </summary>
	[Wrapper("AcGeDoubleArray")]
	public class DoubleCollection : IList
	{
		private int m_count;

		private double[] m_imp = new double[10];

		public const int DefaultSize = 10;

		/// <summary>
		/// Picks twice the current capacity or the hint, whichever is larger: capacity 10 with hint
		/// 25 gives 25, and with hint 15 gives 20.
		/// </summary>
		private void Grow(int hint)
		{
			int num = Capacity * 2;
			int value = ((num > hint) ? num : hint);
			SetCapacity(value);
		}

		/// <summary>
		/// The new size must not be below the count, because CopyTo writes every live item into the
		/// new array.
		/// </summary>
		private void SetCapacity(int value)
		{
			double[] array = new double[value];
			CopyTo(array, 0);
			m_imp = array;
		}

		private void Copy(double[] source, int sourceIndex, double[] destination, int destinationIndex, int length)
		{
			Array.Copy(source, sourceIndex, destination, destinationIndex, length);
		}

		/// <summary>
		/// Returns the backing array itself, so writes through it show in the collection;
		/// SetInternalArray likewise adopts an array without copying it.
		/// </summary>
		internal double[] GetInternalArray()
		{
			return m_imp;
		}

		internal void SetInternalArray(double[] value, int count)
		{
			m_imp = value;
			m_count = count;
		}

		/// <summary>
		/// Copies the values, so later changes to the caller's array do not reach the collection;
		/// the capacity starts equal to the length.
		/// </summary>
		public DoubleCollection(double[] values)
		{
			m_imp = new double[values.Length];
			m_count = values.Length;
			values.CopyTo(m_imp, 0);
		}

		public DoubleCollection(int capacity)
		{
			m_imp = new double[capacity];
		}

		public DoubleCollection()
		{
		}

		/// <summary>
		/// Unlike the public array constructor, this one shares the given array.
		/// </summary>
		internal DoubleCollection(double[] values, int count)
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
				this[index] = (double)value;
			}
		}

		/// <summary>
		/// A boxed value of another type, such as a boxed int, makes these casts throw
		/// InvalidCastException.
		/// </summary>
		int IList.Add(object value) { return Add((double)value); }
		bool IList.Contains(object value) { return Contains((double)value); }
		int IList.IndexOf(object value) { return IndexOf((double)value); }
		void IList.Insert(int index, object value) { Insert(index, (double)value); }
		void IList.Remove(object value) { Remove((double)value); }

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

		public virtual double this[int index]
		{
			get
			{
				// Valid indexes run from 0 to Count-1; slots past the count are never returned.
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
					// Shifts the items after index one place to the left: removing index 1 from
					// [1,2,3,4] copies 2 items and leaves [1,3,4] with count 3.
					Array.Copy(m_imp, index + 1, m_imp, index, num - index - 1);
					m_count--;
					return;
				}
			}
			throw new ArgumentOutOfRangeException("index");
		}

		public virtual void Clear()
		{
			// Only resets the count; the array keeps its size, and later adds overwrite the old
			// values.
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
				int num = m_count;
				if (value != num)
				{
					// A capacity below the count throws, and a capacity equal to the count leaves
					// the array unchanged.
					if (value < num)
					{
						throw new ArgumentOutOfRangeException("value");
					}
					SetCapacity(value);
				}
			}
		}

		/// <summary>
		/// Walks the live items by index and reads Count on every step, so items added or removed
		/// during the walk change where it stops.
		/// </summary>
		public virtual IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
			{
				yield return this[i];
			}
		}

		public virtual void TrimToSize()
		{
			// Shrinks the capacity to the count; an empty collection gets a zero-length array,
			// which the next Add grows to 1.
			double[] array = new double[m_count];
			CopyTo(array, 0);
			m_imp = array;
		}

		public virtual int Add(double value)
		{
			if (m_count == Capacity)
			{
				// Doubles the capacity when full, with 1 as the floor so that a zero capacity can
				// grow; returns the index the value was stored at.
				int num = Capacity * 2;
				int capacity = ((num > 1) ? num : 1);
				SetCapacity(capacity);
			}
			m_imp[m_count] = value;
			int result = m_count++;
			return result;
		}

		public virtual void AddRange(double[] range)
		{
			if (range == null)
			{
				throw new ArgumentNullException("range");
			}
			// Grows once, to twice the capacity or the needed size, whichever is larger: with
			// capacity 10 and count 8, adding 5 needs 13 and gets 20.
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

		public virtual int IndexOf(double value)
		{
			int i = 0;
			int num = m_count;
			if (0 < num)
			{
				// A linear scan with exact ==, so NaN is never found and 0.0 matches -0.0.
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

		public virtual void Insert(int index, double value)
		{
			if (index >= 0)
			{
				int num = m_count;
				if (index < num)
				{
					// The index must name an existing item, so an index equal to Count throws and
					// appending goes through Add. Later items shift right: inserting 9 at index 1
					// into [1,2,3] gives [1,9,2,3].
					if (num == Capacity)
					{
						int num2 = Capacity * 2;
						int capacity = ((num2 > 1) ? num2 : 1);
						SetCapacity(capacity);
					}
					Array.Copy(m_imp, index, m_imp, index + 1, num - index);
					m_imp[index] = value;
					m_count++;
					return;
				}
			}
			throw new ArgumentOutOfRangeException("index");
		}

		public virtual void Remove(double value)
		{
			// An absent value gives index -1, which RemoveAt rejects with
			// ArgumentOutOfRangeException.
			RemoveAt(IndexOf(value));
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool Contains(double value)
		{
			if (IndexOf(value) < 0)
			{
				return false;
			}
			return true;
		}

		public virtual void CopyTo(double[] array, int index)
		{
			Array.Copy(m_imp, 0, array, index, m_count);
		}

		public virtual double[] ToArray()
		{
			int num = m_count;
			double[] array = new double[num];
			Array.Copy(m_imp, 0, array, 0, num);
			return array;
		}
	}
}
