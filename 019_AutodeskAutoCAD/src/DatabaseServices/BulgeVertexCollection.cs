/*
 * Holds an ordered list of BulgeVertex values on top of CollectionBase. The typed members go
 * through List, so each add, insert or set first passes OnValidate.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
namespace Autodesk.AutoCAD.DatabaseServices
{
	public partial class BulgeVertexCollection : System.Collections.CollectionBase, System.Collections.IList
	{
		public BulgeVertexCollection()
		{
		}
		public BulgeVertex this[int index] {
			get { return ((BulgeVertex)List[index]); }
			set { List[index] = value; }
		}
		public int Add(BulgeVertex value) {
			return(List.Add(value));
		}
		public int IndexOf(BulgeVertex value) {
			return(List.IndexOf(value));
		}
		public void Insert(int index, BulgeVertex value) {
			List.Insert(index, value);
		}
		public void Remove(BulgeVertex value) {
			List.Remove(value);
		}
		[return : MarshalAs(UnmanagedType.U1)]
		public bool Contains(BulgeVertex value) {
			return(List.Contains(value));
		}
		/// <summary>
		/// Unlike the typed indexer, this one writes InnerList directly, so values set through an
		/// IList reference skip OnValidate.
		/// </summary>
		object System.Collections.IList.this[int index] {
			set { base.InnerList[index] = value; }
			get { return (base.InnerList[index]); }
		}
		/// <summary>
		/// Both null and non-BulgeVertex values end in InvalidCastException: the cast throws for
		/// other types, and the null check catches null.
		/// </summary>
		protected override void OnValidate(object value) {
			if (((BulgeVertex)value) == null) 
				throw (new System.InvalidCastException());
		}
		public void CopyTo(BulgeVertex [] array, int index) {
			base.InnerList.CopyTo(array, index);
		}
	}
}
