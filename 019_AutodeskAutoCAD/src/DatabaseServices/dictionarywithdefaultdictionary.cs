using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[DefaultMember("Item")]
[Wrapper("AcDbDictionaryWithDefault")]
public class DictionaryWithDefaultDictionary : DBDictionary
{
	/// <summary>
	/// Reinterprets the base object's native pointer as the dictionary-with-default type, so it is
	/// only valid when the wrapped object really is one.
	/// </summary>
	internal unsafe AcDbDictionaryWithDefault* GetImpObj()
	{
		return (AcDbDictionaryWithDefault*)((DBObject)this).GetImpObj();
	}

	/// <summary>
	/// The wrapper deletes the native object only when autoDelete is true.
	/// </summary>
	protected internal DictionaryWithDefaultDictionary(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}
}
