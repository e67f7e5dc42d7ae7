/*
 * Managed wrappers over native underlay objects: a file exposes its items through a collection
 * that an index-based enumerator walks, and UnderlayHost reaches the current host for each
 * underlay format through native calls. Item and file wrappers keep their native pointer in
 * DisposableWrapper, and each GetImpObj reads that pointer and casts it to the matching native
 * type. The collection holds only a reference to its file and is rebuilt on every Items read.
 */
using System;
using System.Collections;
using Autodesk.AutoCAD.Runtime;
using Acad = Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.DatabaseServices
{	
	/// <summary>
	/// Summary description for UnderlayItem.
	/// </summary>	
	[Wrapper("AcDbUnderlayItem")]
	public class UnderlayItem : DisposableWrapper
	{ 
		#region Constructors
		/// <summary>
		/// autoDelete goes straight to DisposableWrapper, and DgnUnderlayItem forwards its own flag
		/// the same way.
		/// </summary>
		internal UnderlayItem(IntPtr pImpObj, bool autoDelete) : base(pImpObj, autoDelete)
		{}
		#endregion 

		internal unsafe AcDbUnderlayItem* GetImpObj()
		{
			// KeepAlive holds the wrapper reachable until its pointer has been read, so it cannot
			// be finalized partway through this call.
			void* ptr=UnmanagedObject.ToPointer(); /* In cast from wrapper base class. */ GC.KeepAlive(this); return (AcDbUnderlayItem*)ptr;
		}
	}

	/// <summary>
	/// Summary description for DgnUnderlayItem.
	/// </summary>	
	[Wrapper("AcDbDgnUnderlayItem")]
	public class DgnUnderlayItem : UnderlayItem
	{ 
		#region Constructors
		internal DgnUnderlayItem(IntPtr pImpObj, bool autoDelete) : base(pImpObj, autoDelete)
		{}
		#endregion

		internal unsafe AcDbDgnUnderlayItem* GetImpObj()
		{
			void* ptr=UnmanagedObject.ToPointer(); /* In cast from wrapper base class. */ GC.KeepAlive(this); return (AcDbDgnUnderlayItem*)ptr;
		}
	}

	/// <summary>
	/// Summary description for UnderlayItemCollection.
	/// </summary>
	public sealed partial class UnderlayItemCollection : ICollection
	{
		#region Fields
		private UnderlayFile m_UnderlayFile;
		#endregion

		#region Constructors
		internal UnderlayItemCollection(UnderlayFile file)
		{
			m_UnderlayFile = file;
			// A null file is rejected here, though Items always passes its own live file.
			if(m_UnderlayFile== null)
				throw new ArgumentNullException();
		}
		#endregion
		#region ICollection Members
		void ICollection.CopyTo(Array array, int index)
		{
			// Copies element i to slot index+i; the guarded do-while writes nothing for an empty
			// collection.
			int i = 0;
			if(i < this.Count)
			{
				do
				{
					array.SetValue(this[i], i+index);
					i++;
				}while(i<this.Count);
			}
			GC.KeepAlive(this);
		}
		object ICollection.SyncRoot { get { return null;}}

		bool ICollection.IsSynchronized { get {return false;}}
		#endregion
		#region Methods

		public void CopyTo(UnderlayItem[] array, int index) 
		{ 
			int i = 0;
			if(i < this.Count)
			{
				do
				{
					UnderlayItem item = this[i]; 
					// An array shorter than index+Count fails with IndexOutOfRangeException
					// partway through, with the earlier slots already written.
					array[i+index] = item;
					i++;
				}while(i<this.Count);
			}
		}

		public IEnumerator GetEnumerator() { return new UnderlayItemEnumerator(this); }
		#endregion


	}

	/// <summary>
	/// Summary description for UnderlayFile.
	/// </summary>	
	[Wrapper("AcDbUnderlayFile")]
	public sealed class UnderlayFile : DisposableWrapper
	{ 
		#region Constructors
		/// <summary>
		/// File wrappers are always created with autoDelete set.
		/// </summary>
		internal UnderlayFile(IntPtr pImpObj) : base(pImpObj, true)
		{}
		#endregion 
		internal unsafe AcDbUnderlayFile* GetImpObj()
		{
			void* ptr=UnmanagedObject.ToPointer(); /* In cast from wrapper base class. */ GC.KeepAlive(this); return (AcDbUnderlayFile*)ptr;
		}
		/// <summary>
		/// Each read builds a fresh collection over this file.
		/// </summary>
		public UnderlayItemCollection Items { get { return new UnderlayItemCollection(this); }}
	}
	/// <summary>
	/// Summary description for UnderlayHost.
	/// </summary>
	[Wrapper("AcDbUnderlayHost")]
	public sealed class UnderlayHost
	{
		#region Fields
		private unsafe AcDbUnderlayHost* m_pHost;
		#endregion 
		#region Constructors
		/// <summary>
		/// Stores the native host pointer as given; this class is not disposable and does not free
		/// it.
		/// </summary>
		internal unsafe UnderlayHost(AcDbUnderlayHost* pHost)
		{
			m_pHost = pHost;
		}
		#endregion 
		/// <summary>
		/// Each of these four properties asks native code for the current host of one format on
		/// every read and wraps the result in a new UnderlayHost.
		/// </summary>
		public static unsafe UnderlayHost DwfHost { get {return  new UnderlayHost(NativeMethods.acdbGetCurrentDwfHost());}}
		public static unsafe UnderlayHost DgnHost { get {return  new UnderlayHost(NativeMethods.acdbGetCurrentDgnHost());}}
		public static unsafe UnderlayHost DgnDocHost { get {return  new UnderlayHost(NativeMethods.acdbGetCurrentDgnDocHost());}}
		public static unsafe UnderlayHost PdfHost { get {return  new UnderlayHost(NativeMethods.acdbGetCurrentPdfHost());}}
		}
}

internal class UnderlayItemEnumerator:IEnumerator
{
	private UnderlayItemCollection m_col;
	private int m_i;
	public UnderlayItemEnumerator(UnderlayItemCollection col) { m_col=col; m_i=-1; }
	/// <summary>
	/// Current is valid only after MoveNext has returned true and before it returns false;
	/// otherwise it throws InvalidOperationException.
	/// </summary>
	public virtual object Current { get { if((m_i >= 0) &&(m_i < m_col.Count)) { object result = m_col[m_i]; GC.KeepAlive(this); return result; } throw new System.InvalidOperationException();} }
	public virtual bool MoveNext() { ++m_i; bool result = m_i < m_col.Count; GC.KeepAlive(this); return result; }
	public virtual void Reset() { m_i = -1; }
}
