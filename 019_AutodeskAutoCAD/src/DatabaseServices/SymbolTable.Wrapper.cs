/*
 * Wraps a native symbol table for enumeration. IncludingErased gives a second wrapper over the
 * same native pointer with skipping of erased entries turned off. The flag lives in each wrapper,
 * so the original keeps skipping.
 */
using System;
using System.Collections;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
	[Autodesk.AutoCAD.Runtime.Wrapper("AcDbSymbolTable")]
	public abstract partial class SymbolTable : DBObject, IEnumerable
	{
		unsafe internal AcDbSymbolTable *GetImpObj() => (AcDbSymbolTable *)base.GetImpObj();
		/// <summary>
		/// True by default, so a new wrapper skips erased records until IncludingErased is used.
		/// </summary>
		bool m_skipDeleted = true;

		private protected SymbolTable(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}

		/// <summary>
		/// The non-generic enumerator is routed through this virtual so that derived tables can
		/// supply their own enumerator.
		/// </summary>
		private protected virtual IEnumerator IEnumerableGetEnumerator() => GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => IEnumerableGetEnumerator();

		private protected virtual unsafe SymbolTable Copy()
		{
			var ptr = new IntPtr(GetImpObj());
			// Passes false for autoDelete because the new wrapper shares the pointer of this one.
			var table = (SymbolTable)RXObject.Create(ptr, false);
			table.m_skipDeleted = m_skipDeleted;
			return table;
		}

		private protected bool SkipDeleted => m_skipDeleted;

		public SymbolTable IncludingErased
		{
			get
			{
				SymbolTable skipd = Copy();
				skipd.m_skipDeleted = false;
				return skipd;
			}
		}
	}

	/// <summary>
	/// Names Item as the default member for reflection and late-bound callers.
	/// </summary>
	[System.Reflection.DefaultMember("Item")]
	unsafe internal sealed class ImpSymbolTable : SymbolTable
	{
		protected internal ImpSymbolTable(IntPtr unmanagedObjPtr, bool autoDelete)
		: base(unmanagedObjPtr, autoDelete)
		{
		}
	}
}
