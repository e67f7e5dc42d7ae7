using System;
using System.Collections;

namespace Autodesk.AutoCAD.DatabaseServices
{
	public class BulgeVertexCollection : CollectionBase
	{
		#region Constructor(s)

		public BulgeVertexCollection()
		{}

		unsafe protected internal BulgeVertexCollection (NativePoint2dArray* verts, NativeDoubleArray* bulges) {
			// Both native arrays keep their length at byte offset 8; unequal lengths throw before
			// any vertex is added.
			int count = *(int*)((byte*)verts + 8);
			if (count != *(int*)((byte*)bulges + 8))
			{
				throw new ArgumentException();
			}
			// The data address is read as a 32-bit int at offset 0; points are 16 bytes apart, so
			// vertex 3 starts 48 bytes in.
			for (int i = 0; i < *(int*)((byte*)verts + 8); i++) {
				InnerList.Add (
					new BulgeVertex (
						new Geometry.Point2d (new IntPtr (*(int*)verts + (i << 4))), 
						((double*)(*(int*)bulges)) [i]));
			}
		}

		#endregion

		#region Indexer(s)

		object System.Collections.IList.this[ int index ]
		{
			set
			{
				InnerList[index] = value;
			}
			get
			{
				return InnerList[index];
			}
		}

        public BulgeVertex this[int index]
		{
			get
			{
				return ( (BulgeVertex)(InnerList[index]) );
			}
			set
			{
				InnerList[index] = value;
			}
		}
		#endregion



		#region CollectionBase implementation

		public int Add(BulgeVertex value)
		{
			return InnerList.Add(value);
		}

		public  int IndexOf(BulgeVertex value)
		{
			return InnerList.IndexOf(value);
		}

		public void Insert(int index, BulgeVertex value)
		{
			InnerList.Insert(index, value);
		}

		public void Remove(BulgeVertex value)
		{
			InnerList.Remove(value);
		}

		public bool Contains(BulgeVertex value)
		{
			return InnerList.Contains(value);
		}

		/// <summary>
		/// Null also fails this test, so it throws InvalidCastException too.
		/// </summary>
		protected override void OnValidate(Object value)
		{
			if (value is BulgeVertex) return;

			throw new InvalidCastException();
		}

		public void CopyTo(BulgeVertex[] array, int index)
		{
			InnerList.CopyTo((Array)array, index);
		}

		#endregion
	}
}
