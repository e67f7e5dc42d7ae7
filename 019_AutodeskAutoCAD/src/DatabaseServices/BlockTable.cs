/*
 * Wraps a native block table for managed code; only this assembly can create one, passing the
 * pointer and ownership flag to SymbolTable.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
	[DefaultMember("Item")]
	[Wrapper("AcDbBlockTable")]
	public sealed class BlockTable : SymbolTable, IEnumerable
	{
		internal BlockTable(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}
}
