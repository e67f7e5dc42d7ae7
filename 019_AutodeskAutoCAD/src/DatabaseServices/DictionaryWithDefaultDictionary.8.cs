/*
 * Wraps the native AcDbDictionaryWithDefault object as a DBDictionary subclass, built from an
 * unmanaged pointer.
 */
using Autodesk.AutoCAD.Runtime;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
	[Wrapper("AcDbDictionaryWithDefault")]
	[DefaultMember("Item")]
	public class DictionaryWithDefaultDictionary : DBDictionary
	{
		/// <summary>
		/// Passes the pointer and the one-byte-marshalled autoDelete flag unchanged to
		/// DBDictionary.
		/// </summary>
		protected internal DictionaryWithDefaultDictionary(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}

		internal unsafe AcDbDictionaryWithDefault* GetImpObj()
		{
			// Casts the base class's native pointer to the derived native type, with no runtime
			// type check.
			return (AcDbDictionaryWithDefault*)base.GetImpObj();
		}
	}
}
