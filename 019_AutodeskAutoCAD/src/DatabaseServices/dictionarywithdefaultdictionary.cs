/*
 * Wraps a native dictionary-with-default object: the public constructor creates a new native
 * object that the wrapper owns and deletes, the other wraps a given pointer, and DefaultId goes
 * through keyed get and set calls.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[DefaultMember("Item")]
[Wrapper("AcDbDictionaryWithDefault")]
public class DictionaryWithDefaultDictionary : DBDictionary
{
	internal unsafe AcDbDictionaryWithDefault* GetImpObj()
	{
		// Reinterprets the base wrapper's native pointer as the derived native type, without any
		// check.
		return (AcDbDictionaryWithDefault*)((DBObject)this).GetImpObj();
	}

	/// <summary>
	/// The id of the entry the dictionary answers when a key is not found.
	/// </summary>
	public ObjectId DefaultId
	{
		get
		{
			return new ObjectId(ObjectGet("DictionaryWithDefault.DefaultId", IntPtr.Zero));
		}
		set
		{
			// Uses the same key string as the getter, so a value written here is what the getter
			// reads back.
			ObjectSet("DictionaryWithDefault.DefaultId", value.OldIdPtr);
		}
	}

	public DictionaryWithDefaultDictionary()
		: base(NativeMethods.ObjectNew("AcDbDictionaryWithDefault"), true)
	{
	}

	protected internal DictionaryWithDefaultDictionary(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
		// Resets the recorded error code after wrapping a given pointer.
		base.LastKnownUnmanagedErrorCode = 0;
	}
}
