/*
 * Owning wrapper for a native text-editor location, built by Wrap or by the cursor's Location
 * getter; its pointer is what the cursor's Location setter passes back to native code.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcDbTextEditorLocation")]
public class TextEditorLocation : DisposableWrapper
{
	/// <summary>The location a native text-editor call handed out; null for none.</summary>
	internal static TextEditorLocation Wrap(IntPtr location)
	{
		return location == IntPtr.Zero ? null : new TextEditorLocation(location, autoDelete: true);
	}

	internal TextEditorLocation(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	internal unsafe AcDbTextEditorLocation* GetImpObj()
	{
		nint unmanagedObject = base.UnmanagedObject;
		void* result = (void*)unmanagedObject;
		GC.KeepAlive(this);
		return (AcDbTextEditorLocation*)result;
	}

	protected override unsafe void DeleteUnmanagedObject()
	{
		// Passes the pointer to Module1.afgi; among these wrappers, this is the only deletion hook
		// that calls native code.
		Module1.afgi(GetImpObj());
		GC.KeepAlive(this);
	}
}
