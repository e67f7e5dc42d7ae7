/*
 * Wraps a native text-editor cursor so managed code can read its location, paragraph and column,
 * and can move it by assigning a location. Each read runs CheckConditions and then passes the
 * cursor pointer from GetImpObj to a Module1 call. Any non-null result is wrapped in a new owning
 * wrapper, so two reads return two distinct objects. A non-zero status from the setter becomes an
 * exception through Interop.ThrowExceptionForErrorStatus. Formatting members are inherited from
 * TextEditorSelectionbase.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices;

[Wrapper("AcDbTextEditorCursor")]
public class TextEditorCursor : TextEditorSelectionbase
{
	/// <summary>
	/// Set only by the three-argument constructor; the two-argument constructor leaves it null.
	/// </summary>
	internal TextEditor m_pEditor;

	public unsafe TextEditorLocation Location
	{
		get
		{
			CheckConditions();
			AcDbTextEditorLocation* impObj = Module1.afen(GetImpObj());
			if (impObj == null)
			{
				// Keeps this wrapper reachable until the native call has returned, so it cannot be
				// finalized while its pointer is in use; every exit path repeats this.
				GC.KeepAlive(this);
				return null;
			}
			nint unmanagedPointer = (nint)impObj;
			// autoDelete is true, so this wrapper is marked as owning the returned location,
			// unlike FieldObject in TextEditorSelection, which passes false.
			TextEditorLocation textEditorLocation = new TextEditorLocation(unmanagedPointer, autoDelete: true);
			GC.KeepAlive(this);
			return textEditorLocation;
		}
		set
		{
			CheckConditions();
			AcDbTextEditorCursor* impObj = GetImpObj();
			// A null value throws NullReferenceException here, before any native call is made.
			AcDbTextEditorLocation* impObj2 = value.GetImpObj();
			int num = (int)Module1.afem(impObj, impObj2);
			if (num != 0)
			{
				Interop.ThrowExceptionForErrorStatus(num);
			}
			GC.KeepAlive(this);
		}
	}

	public unsafe TextEditorParagraph Paragraph
	{
		get
		{
			CheckConditions();
			AcDbTextEditorParagraph* impObj = Module1.afel(GetImpObj());
			if (impObj == null)
			{
				GC.KeepAlive(this);
				return null;
			}
			nint unmanagedPointer = (nint)impObj;
			TextEditorParagraph textEditorParagraph = new TextEditorParagraph(unmanagedPointer, autoDelete: true);
			GC.KeepAlive(this);
			return textEditorParagraph;
		}
	}

	public unsafe TextEditorColumn Column
	{
		get
		{
			CheckConditions();
			AcDbTextEditorColumn* impObj = Module1.afek(GetImpObj());
			if (impObj == null)
			{
				GC.KeepAlive(this);
				return null;
			}
			nint unmanagedPointer = (nint)impObj;
			TextEditorColumn textEditorColumn = new TextEditorColumn(unmanagedPointer, autoDelete: true);
			GC.KeepAlive(this);
			return textEditorColumn;
		}
	}

	internal TextEditorCursor(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete, TextEditor pEditor)
		: base(unmanagedPointer, autoDelete)
	{
		m_pEditor = pEditor;
	}

	internal TextEditorCursor(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	/// <summary>
	/// Hides the base GetImpObj and casts the same UnmanagedObject address to the cursor type.
	/// </summary>
	internal new unsafe AcDbTextEditorCursor* GetImpObj()
	{
		nint unmanagedObject = base.UnmanagedObject;
		void* result = (void*)unmanagedObject;
		GC.KeepAlive(this);
		return (AcDbTextEditorCursor*)result;
	}

	/// <summary>
	/// Empty, so disposing a cursor wrapper frees nothing native.
	/// </summary>
	protected override void DeleteUnmanagedObject()
	{
	}
}
