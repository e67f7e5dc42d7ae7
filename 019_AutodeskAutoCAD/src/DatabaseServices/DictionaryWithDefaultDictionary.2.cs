/*
 * Exposes a dictionary type tied to a native wrapper; it is built either with no arguments or
 * around an existing unmanaged pointer that goes to the base dictionary.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[DefaultMember("Item")]
[Wrapper("AcDbDictionaryWithDefault")]
public class DictionaryWithDefaultDictionary : DBDictionary
{
	public ObjectId DefaultId
	{
		set
		{
		}
	}

	public DictionaryWithDefaultDictionary()
	{
	}

	/// <summary>
	/// The auto-delete flag is marshalled as a one-byte boolean.
	/// </summary>
	protected internal DictionaryWithDefaultDictionary(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}
}
