/*
 * Concrete sealed wrappers that only forward a native pointer and autoDelete flag to their
 * abstract bases.
 */
using System;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
	unsafe internal sealed class ImpDBObject : DBObject
	{
		protected internal ImpDBObject(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
		{
		}
	}

	unsafe internal sealed class ImpSymbolTableRecord : SymbolTableRecord
	{
		protected internal ImpSymbolTableRecord(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
		{
		}
	}
}
